/*
 * Formats dates and times as display strings in the current culture, converting to local time in
 * the Local variants.
 */
using System;

namespace Cysarex.Pregnancy.Shared.Extensions
{
    public static class DateTimeExtensions
    {
        public static string ToFullDateString(this DateTime date)
        {
            // Uses the culture's month-and-day pattern, then a comma and the four-digit year.
            return date.ToString("M") + ", " + date.Year;
        }

        public static string ToDateString(this DateTime date)
        {
            return date.ToString("d");
        }

        public static string ToLocalDateString(this DateTime date)
        {
            // ToLocalTime treats a value of Unspecified kind as UTC before converting it.
            return date.ToLocalTime().ToString("d");
        }

        public static string ToLocalTimeString(this DateTime date)
        {
            return date.ToLocalTime().ToString("t");
        }

        public static string ToLocalTimeString(this DateTime? date)
        {
            // A null value gives an empty string instead of throwing.
            return date == null ? string.Empty : date.Value.ToLocalTimeString();
        }

        public static DateTime? ToLocalDateWithoutTime(this DateTime? date)
        {
            // A null value passes through as null, and otherwise the local time is cut to
            // midnight.
            return date?.ToLocalTime().Date;
        }

        public static TimeSpan RoundToNearestMinute(this TimeSpan timespan)
        {
            // Rounding looks only at the seconds component: 2 min 30 s becomes 3 min, and 2 min 29
            // s becomes 2 min.
            return TimeSpan.FromMinutes(timespan.Seconds >= 30 ? Math.Ceiling(timespan.TotalMinutes) : Math.Floor(timespan.TotalMinutes));
        }
    }
}

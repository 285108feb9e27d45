/*
 * Formats durations for display, either as a minutes-and-seconds clock or in words.
 */
using System;
using System.Text;

namespace Cysarex.Pregnancy.Mobile.Core.Extensions
{
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// Hours are folded into minutes, so 1 h 15 min 5 s gives "75:05".
        /// </summary>
        public static string ToMinutesSecondsString(this TimeSpan timeSpan)
        {
            return string.Format("{0:00}:{1:00}", (int)timeSpan.TotalMinutes, timeSpan.Seconds);
        }

        /// <summary>
        /// Uses only the Hours, Minutes and Seconds components, so whole days are not shown, and
        /// seconds appear only when Hours is zero. Example: 2 min 1 s gives "2 minutes", a line
        /// break, then "1 second". In abbreviated form the words are not pluralised, then they are
        /// shortened, spaces are removed and line breaks become spaces, which gives "2m 1s".
        /// </summary>
        public static string ToPrettyFormat(this TimeSpan span, bool abbreviated = false)
        {
            StringBuilder stringBuilder = new StringBuilder();

            string pluralSuffix = abbreviated ? string.Empty : "s";

            if (span.Hours > 0)
            {
                stringBuilder.AppendFormat("{0} hour{1}", span.Hours, (span.Hours > 1 ? pluralSuffix : string.Empty));
            }

            if (span.Minutes > 0)
            {
                stringBuilder.AppendFormat("{0}{1} minute{2}", (span.Hours > 0 ? "\n" : string.Empty), span.Minutes, (span.Minutes > 1 ? pluralSuffix : string.Empty));
            }

            if (span.Hours == 0)
            {
                stringBuilder.AppendFormat("{0}{1} second{2}", (span.Minutes > 0 ? "\n" : string.Empty), span.Seconds, (span.Seconds > 1 ? pluralSuffix : string.Empty));
            }

            if (!abbreviated)
            {
                return stringBuilder.ToString();
            }

            return stringBuilder.Replace("hour", "h")
                .Replace("minute", "m")
                .Replace("second", "s")
                .Replace(" ", string.Empty)
                .Replace("\n", " ").ToString();
        }
    }
}

using System;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    /// <summary>
    /// Reads the string values that form responses are stored as
    /// </summary>
    public static class FormHelper
    {
        /// <summary>
        /// "true"/"yes" and "false"/"no" in any case; anything else is null
        /// </summary>
        public static bool? ParseToBool(string value)
        {
            switch (value?.Trim().ToLowerInvariant())
            {
                case "true":
                case "yes":
                    return true;
                case "false":
                case "no":
                    return false;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Dates are stored as the ticks of the date that was picked (with a time, of its UTC date and time)
        /// </summary>
        public static DateTime? ParseTicksToDate(string value)
        {
            long ticks;
            if (!long.TryParse(value, out ticks) || ticks < DateTime.MinValue.Ticks || ticks > DateTime.MaxValue.Ticks)
            {
                return null;
            }

            return new DateTime(ticks, DateTimeKind.Local);
        }

        public static int? ParseToInt(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : (int?)null;
        }

        /// <summary>
        /// The text shown for an answer, or null when the input is unanswered
        /// </summary>
        public static string FormatResponse(InputProperties inputProps, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            if (inputProps is CheckboxProperties)
            {
                var isChecked = ParseToBool(value);
                return isChecked.HasValue ? (isChecked.Value ? "Yes" : "No") : value;
            }

            if (inputProps is DateProperties dateProps)
            {
                var date = ParseTicksToDate(value);
                if (date.HasValue && dateProps.IncludeTime)
                {
                    // a picked time is stored as UTC, as the app's logs read it
                    return DateTime.SpecifyKind(date.Value, DateTimeKind.Utc).ToLocalTime().ToString("g");
                }

                return date.HasValue ? date.Value.ToString("d") : value;
            }

            if (inputProps is RadioProperties radioProps && radioProps.Options != null && radioProps.OptionLabels != null)
            {
                var index = radioProps.Options.IndexOf(value);
                return index >= 0 && index < radioProps.OptionLabels.Count ? radioProps.OptionLabels[index] : value;
            }

            return value;
        }
    }
}

/*
 * String formatting helpers used for display.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Extensions
{
    public static class StringExtensions
    {
        public static string MakeBold(this string value)
        {
            return value;
        }

        /// <summary>
        /// Ten characters become hyphenated 3-3-4 groups, so "5551234567" gives "555-123-4567". Any
        /// other length is returned as is.
        /// </summary>
        public static string FormatPhoneNumber(this string value)
        {
            if (value.Length != 10)
            {
                return value;
            }

            return $"{value.Substring(0, 3)}-{value.Substring(3, 3)}-{value.Substring(6, 4)}";
        }
    }
}

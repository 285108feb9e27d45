/*
 * Builds indexed keys: an index of 0 or less returns the key unchanged, and index 2 gives
 * "key[2]".
 */
namespace Cysarex.Pregnancy.Shared.Extensions
{
    public static class StringExtensions
    {
        public static string ToMultiKey(this string key, int index)
        {
            return index < 1 ? key : $"{key}[{index}]";
        }
    }
}

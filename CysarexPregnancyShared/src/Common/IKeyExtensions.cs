/*
 * Normalizes an item's Key into a lowercase, hyphen-separated slug and writes the result back onto
 * the same item.
 */
using System.Text.RegularExpressions;

namespace Cysarex.Pregnancy.Shared.Common
{
    public static class IKeyExtensions
    {
        public static void FormatKey<T>(this T item) where T : IKey
        {
            // Drops every character except a-z, digits, whitespace and hyphens, so "Due Date!"
            // becomes "due date".
            var key = Regex.Replace(item.Key.ToLowerInvariant(), @"[^a-z0-9\s-]", "");
            key = Regex.Replace(key, @"\s+", " ").Trim();
            // Each remaining whitespace character becomes a hyphen, so "due  date" ends as
            // "due-date" because the run was collapsed first.
            key = Regex.Replace(key, @"\s", "-");

            item.Key = key;
        }
    }
}

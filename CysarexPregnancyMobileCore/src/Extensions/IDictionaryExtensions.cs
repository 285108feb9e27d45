/*
 * Reads form values from a string dictionary by key and falls back to a default when the key is
 * absent.
 */
using System;
using System.Collections.Generic;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;

namespace Cysarex.Pregnancy.Mobile.Core.Extensions
{
    public static class IDictionaryExtensions
    {
        public static bool ParseKeyToBool(this IDictionary<string, string> dictionary, string key)
        {
            if (dictionary.ContainsKey(key))
            {
                // A null from FormHelper.ParseToBool also becomes false.
                return FormHelper.ParseToBool(dictionary[key]) ?? false;
            }
            return false;
        }
        
        public static DateTime? ParseKeyToDate(this IDictionary<string, string> dictionary, string key)
        {
            if (!dictionary.ContainsKey(key))
            {
                // An absent key gives null; a present value is passed to
                // FormHelper.ParseTicksToDate.
                return null;
            }

            return FormHelper.ParseTicksToDate(dictionary[key]);
        }
    }
}

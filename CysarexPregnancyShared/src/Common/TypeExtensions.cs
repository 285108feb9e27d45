/*
 * Reads the values of a type's fields through reflection, which suits the classes of string
 * constants here such as FormKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Cysarex.Pregnancy.Shared.Common
{
    public static class TypeExtensions
    {
        public static string[] StringArray(this Type type)
        {
            // GetValue(null) reads static fields, and any value that is not a string becomes null
            // in the result.
            return type.GetRuntimeFields().Select(f => f.GetValue(null) as string).ToArray();
        }

        public static List<string> StringList(this Type type)
        {
            return type.GetRuntimeFields().Select(f => f.GetValue(null) as string).ToList();
        }

        public static Dictionary<string, string> DictionaryList(this Type type)
        {
            // Keys the result by field name, so for FormKey the entry DueDate maps to "due-date".
            return type.GetRuntimeFields().ToDictionary(f => f.Name, f => f.GetValue(null) as string);
        }
    }
}

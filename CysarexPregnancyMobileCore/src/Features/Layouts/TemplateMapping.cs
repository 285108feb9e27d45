/*
 * Fills text templates by swapping {{name}} placeholders for values computed from an item. AddMap
 * stores each placeholder in its formatted form together with a value function, and
 * PopulateTemplate applies every map in the order it was added. Because an inserted value is
 * searched again by the maps that come after it, a value that contains a later placeholder gets
 * replaced as well.
 */
using System;
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Layouts
{
    public class TemplateMapping<T> where T:class
    {
        private readonly List<PlaceholderMap<T>> placeholderMaps;

        public TemplateMapping()
        {
            placeholderMaps = new List<PlaceholderMap<T>>();
        }

        public void AddMap(string placeholder, Func<T, string> valueFn)
        {
            placeholderMaps.Add(new PlaceholderMap<T>(FormatPlaceholder(placeholder), valueFn));
        }

        public string PopulateTemplate(string markup, T item)
        {
            foreach (var pm in placeholderMaps)
            {
                // string.Replace is case-sensitive, so the markup must spell placeholders in
                // lowercase; a placeholder that does not appear leaves the markup unchanged.
                markup = markup.Replace(pm.Placeholder, pm.ValueFn.Invoke(item));
            }
            return markup;
        }

        private string FormatPlaceholder(string placeholder)
        {
            // For example, " Title " becomes "{{title}}".
            return "{{" + placeholder.Trim().ToLower() + "}}";
        }
    }

    class PlaceholderMap<T>
    {
        public PlaceholderMap(string placeholder, Func<T, string> valueFn)
        {
            Placeholder = placeholder;
            ValueFn = valueFn;
        }

        public string Placeholder { get; set; }
        public Func<T, string> ValueFn { get; set; }
    }
}

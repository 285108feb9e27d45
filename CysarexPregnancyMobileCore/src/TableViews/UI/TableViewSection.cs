/*
 * Groups a list of items under an optional header title.
 */
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Mobile.Core.TableViews.UI
{
    public class TableViewSection<T>
    {
        private string headerTitle;

        public TableViewSection()
        {
            Items = new List<T>();
        }

        public TableViewSection(IList<T> items)
        {
            // Keeps the given list itself rather than a copy.
            Items = items;
        }

        public IList<T> Items { get; set; }
        public string HeaderTitle
        {
            // Never returns null; an unset title reads as empty.
            get => headerTitle ?? string.Empty;
            set { headerTitle = value; }
        }
    }
}

/*
 * Maintains the SortOrder numbering of a list of sortable items by shifting neighbours when one
 * item moves, is inserted or is removed, and by renumbering from 1. Reposition, AddSortable and
 * RemoveSortable change the items in place and return the same list instance, while Reorder
 * returns a new sorted list. AddSortable and RemoveSortable only shift the other entries, so the
 * caller adds or removes the item from the list itself.
 */
using System.Collections.Generic;
using System.Linq;

namespace Cysarex.Pregnancy.Shared.Common
{
    public static class ISortableExtensions
    {
        public static List<T> Reposition<T>(this List<T> sortableItems, ISortable item, int newSortOrder) where T : class, ISortable
        {
            // The item is already at the target position, so nothing shifts.
            if (item.SortOrder == newSortOrder) return sortableItems;

            var movingDown = newSortOrder > item.SortOrder;
            // Only the items between the old and new positions shift; moving an item from 2 to 4
            // turns the items at 3 and 4 into 2 and 3, and moving from 4 to 2 turns 2 and 3 into 3
            // and 4.
            var outliers = movingDown
                ? sortableItems.Where(x => x.SortOrder > item.SortOrder && x.SortOrder <= newSortOrder).ToList()
                : sortableItems.Where(x => x.SortOrder < item.SortOrder && x.SortOrder >= newSortOrder).ToList();

            foreach (var outlier in outliers)
            {
                outlier.SortOrder = movingDown ? outlier.SortOrder - 1 : outlier.SortOrder + 1;
            }

            item.SortOrder = newSortOrder;

            return sortableItems;
        }

        public static List<T> AddSortable<T>(this List<T> sortableItems, ISortable item) where T : class, ISortable
        {
            // Call this before adding the item to the list, because every entry at or after the
            // item's SortOrder, including one with the same number, moves one place later.
            var outliers = sortableItems.Where(x => x.SortOrder >= item.SortOrder).ToList();

            foreach (var outlier in outliers)
                outlier.SortOrder += 1;

            return sortableItems;
        }

        public static List<T> RemoveSortable<T>(this List<T> sortableItems, ISortable item) where T : class, ISortable
        {
            // Closes the gap left by the item: removing 2 from 1, 2, 3 turns 3 into 2.
            var outliers = sortableItems.Where(x => x.SortOrder > item.SortOrder).ToList();

            foreach (var outlier in outliers)
                outlier.SortOrder -= 1;

            return sortableItems;
        }

        public static List<T> Reorder<T>(this List<T> sortableItems) where T : class, ISortable
        {
            // OrderBy is stable, so tied items keep their list order before receiving consecutive
            // numbers from 1, and gaps such as 1, 4, 9 become 1, 2, 3.
            var orderedItems = sortableItems.OrderBy(x => x.SortOrder).ToList();
            for (var i = 1; i <= orderedItems.Count; i++)
            {
                orderedItems[i - 1].SortOrder = i;
            }

            return orderedItems;
        }

        public static bool HaveUniqueSortOrders<T>(this List<T> sortableItems) where T : ISortable
        {
            // True when no two items share a SortOrder; an empty list also yields true.
            return sortableItems.GroupBy(x => x.SortOrder).All(x => x.Count() == 1);
        }

        public static int MaxSortOrder<T>(this List<T> sortableItems) where T : ISortable
        {
            // Returns the largest SortOrder, or 0 for an empty list.
            return sortableItems.OrderByDescending(x => x.SortOrder).Select(x => x.SortOrder).FirstOrDefault();
        }
    }
}

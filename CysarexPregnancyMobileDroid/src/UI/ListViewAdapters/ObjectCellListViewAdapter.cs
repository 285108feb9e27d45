using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.TableViews.UI;

namespace Cysarex.Pregnancy.Mobile.Droid.UI.ListViewAdapters
{
    /// <summary>
    /// Adapter over items shown by TCell cells; subclasses build the cell views in GetView. Sectioned
    /// items are shown as one run of items in section order (GetItemPosition maps a position to it).
    /// </summary>
    public abstract class ObjectCellListViewAdapter<TItem, TCell> : BaseAdapter
        where TCell : BaseListViewCell<TItem>
    {
        protected ObjectCellListViewAdapter(Activity context, List<TableViewSection<TItem>> sections, int headerViewId, Func<View, TextView> headerTextViewFunc, Func<ListView> listVwFunc = null)
            : this(context, sections.SelectMany(x => x.Items).ToList(), listVwFunc)
        {
        }

        protected ObjectCellListViewAdapter(Activity context, List<TItem> items, Func<ListView> listVwFunc = null)
        {
            Context = context;
            Items = items;
        }

        protected Activity Context { get; }

        protected List<TItem> Items { get; private set; }

        public override int Count => Items.Count;

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return GetItemPosition(position);
        }

        protected int GetItemPosition(int position)
        {
            return position;
        }

        public void SetItems(List<TItem> items)
        {
            Items = items;
        }
    }
}

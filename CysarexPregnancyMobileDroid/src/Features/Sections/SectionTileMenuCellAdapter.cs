  /*
   * Turns Section items into square SectionTileCell views for a grid. Both constructors only pass
   * their arguments to ObjectCellListViewAdapter: one takes grouped sections with header settings,
   * the other a flat list. GetView inflates a tile when needed and reuses recycled views, finding
   * their cell in the view's Tag. It then binds the item for the requested position.
   */
  namespace Cysarex.Pregnancy.Mobile.Droid.Features.Sections
  {
      using Android.App;
      using Android.Views;
      using Android.Widget;
      using Plugin.Permissions;
      using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
      using Cysarex.Pregnancy.Mobile.Core.TableViews.UI;
      using Cysarex.Pregnancy.Mobile.Droid.Configuration;
      using Cysarex.Pregnancy.Mobile.Droid.UI.ListViewAdapters;
      using System;
      using System.Collections.Generic;
      using Cysarex.Pregnancy.Mobile.Droid.Extensions;
      using Android.Content;
      using Android.Database;
      using Android.OS;
      using Android.Runtime;
      using Android.Support.V4.App;
      using Android.Support.V4.Content;
      using Android.Provider;
      using Android.Graphics;
      using Java.IO;

      public class SectionTileMenuCellAdapter : ObjectCellListViewAdapter<Section, SectionTileCell>
  {
        public SectionTileMenuCellAdapter(Activity context, List<TableViewSection<Section>> sections, int headerViewId, Func<View, TextView> headerTextViewFunc, Func<ListView> listVwFunc = null) : base(context, sections, headerViewId, headerTextViewFunc, listVwFunc)
        {
        }

        public SectionTileMenuCellAdapter(Activity context, List<Section> items, Func<ListView> listVwFunc = null) : base(context, items, listVwFunc)
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The tile side is the grid's column width, or 650 when the parent is not a GridView.
            // For example, a ColumnWidth of 320 gives a tile of 320 by 320.
            var width = (parent as GridView)?.ColumnWidth ?? 650;

            View view;
            SectionTileCell cell;

            // A recycled view carries its cell in Tag. A view that is missing or has no Tag is
            // built fresh, so only new views pay for inflating and FindViewById.
            if (convertView?.Tag == null)
            {
                cell = new SectionTileCell();
                // Inflating with a null root drops the layout parameters from the layout file.
                // That is why the square size is set explicitly on the next line.
                view = Context.LayoutInflater.Inflate(cell.GetLayoutId(), null);
                view.LayoutParameters = new AbsListView.LayoutParams(width, width);
                cell.InitializeViewHolder(view);
                // Storing the cell in Tag links it to its view, and the reuse branch depends on
                // this link being present.
                view.Tag = cell;
            }
            else
            {
                view = convertView;
                cell = (SectionTileCell)view.Tag;
            }

            // The grid position goes through GetItemPosition before Items is indexed, so the
            // position is not used directly as the index.
            cell.BindItem(Items[GetItemPosition(position)]);

            return view;
        }
  }
}

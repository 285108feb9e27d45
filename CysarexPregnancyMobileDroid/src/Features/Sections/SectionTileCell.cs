  /*
   * Holds the views of one section tile and fills them from the Section it shows. The adapter asks
   * it for the layout to inflate, lets it find the title and image views once for each new view,
   * and binds an item every time the view is shown. OnItemBound then copies the item's image and
   * name into those views.
   */
  namespace Cysarex.Pregnancy.Mobile.Droid.Features.Sections
  {
      using Android.Views;
      using Android.Widget;
      using Plugin.CurrentActivity;
      using Plugin.Permissions;
      using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
      using Cysarex.Pregnancy.Mobile.Core.TableViews.UI;
      using Cysarex.Pregnancy.Mobile.Droid.Extensions;
      using Cysarex.Pregnancy.Mobile.Droid.UI.ListViewAdapters;
      using Android.Content;
      using Android.Database;
      using Android.OS;
      using Android.Runtime;
      using Android.Support.V4.App;
      using Android.Support.V4.Content;
      using Android.Provider;
      using Android.Graphics;
      using Cysarex.Pregnancy.Mobile.Droid.Configuration;
      using Java.IO;

      public class SectionTileCell : BaseListViewCell<Section>
  {
        /// <summary>
        /// Both view fields are set once per inflated view in InitializeViewHolder. They are reused
        /// whenever the adapter recycles that view for another section.
        /// </summary>
        TextView cellTitle;

        ImageView imageView;

        public override int GetLayoutId()
        {
            // The adapter inflates the view from this id before calling InitializeViewHolder, so
            // the layout must contain the sectionTileTitle and sectionTileImage ids.
            return Resource.Layout.SectionTileItem;
        }

        public override void InitializeViewHolder(View view)
        {
            this.cellTitle = view.FindViewById<TextView>(Resource.Id.sectionTileTitle);
            this.imageView = view.FindViewById<ImageView>(Resource.Id.sectionTileImage);
        }

        protected override void OnItemBound()
        {
            // OnItemBound reads CurrentItem, so it must only run after an item has been bound. The
            // Section's ImageName chooses which drawable is shown, loaded through the current
            // activity.
            imageView.SetFromDrawable(AppState.CurrentActivity, CurrentItem.ImageName);
            cellTitle.Text = CurrentItem.Name;
        }
  }
}

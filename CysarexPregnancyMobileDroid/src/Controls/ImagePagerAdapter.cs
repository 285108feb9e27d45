/*
 * Feeds a ViewPager one ImageView per drawable id. The page size starts as match-parent;
 * Initialize replaces it with pixels converted from display points, and only pages created
 * afterwards use it, since InstantiateItem reads the size as it builds each page. Update swaps in
 * a new id list and notifies the pager.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    /// <summary>
    /// One page per drawable id, each an image of the size given to Initialize (display points).
    /// </summary>
    public class ImagePagerAdapter : PagerAdapter
    {
        private readonly Context context;
        private List<int> imageIds;
        private int width = ViewGroup.LayoutParams.MatchParent;
        private int height = ViewGroup.LayoutParams.MatchParent;

        public ImagePagerAdapter(Context context, List<int> imageIds)
        {
            this.context = context;
            this.imageIds = imageIds;
        }

        public override int Count => imageIds.Count;

        public void Initialize(int width, int height)
        {
            this.width = PixelHelper.PixelsFromDisplayPoints(context, width);
            this.height = PixelHelper.PixelsFromDisplayPoints(context, height);
        }

        public void Update(List<int> imageIds)
        {
            this.imageIds = imageIds;
            // Tells the pager its data changed so it reads Count and the new list again.
            NotifyDataSetChanged();
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var imageView = new ImageView(context) { LayoutParameters = new ViewGroup.LayoutParams(width, height) };
            imageView.SetImageResource(imageIds[position]);
            container.AddView(imageView);
            // The ImageView itself is the page's key object, which IsViewFromObject and
            // DestroyItem both rely on.
            return imageView;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View)@object);
        }
    }
}

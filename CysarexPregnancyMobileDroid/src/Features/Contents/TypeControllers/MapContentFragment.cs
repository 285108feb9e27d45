/*
 * Shows a fixed map image. OnCreateView inflates the ContentMap layout and sets the drawable named
 * "map", found through the current activity, as the image view's background. It reports a height
 * of 0, which ContentFragment sends once because the initial height is null. Deconfigure drops the
 * image reference.
 */
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    using Android.OS;
    using Android.Views;
    using Android.Widget;

    using Cysarex.Pregnancy.Mobile.Droid.Configuration;
    using Cysarex.Pregnancy.Mobile.Droid.Extensions;

    public class MapContentFragment : ContentTypeFragment<MapProperties>
    {
        private ImageView mapImage;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.ContentMap, container, false);

            this.mapImage = view.FindViewById<ImageView>(Resource.Id.imgMap);

            // When no drawable named map exists the id is 0, and SetBackgroundResource with 0
            // removes the background.
            var mapImageId = AppState.CurrentActivity.GetDrawableResource("map");

            this.mapImage.SetBackgroundResource(mapImageId);

            return view;
        }

        public override int CalculateContentHeight()
        {
            return 0;
        }

        protected override void Configure()
        {
            base.Configure();
        }

        protected override void Deconfigure()
        {
            base.Deconfigure();

            this.mapImage = null;
        }

    }
}

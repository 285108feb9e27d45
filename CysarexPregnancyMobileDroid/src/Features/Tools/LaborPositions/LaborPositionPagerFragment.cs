/*
 * Shows one labor position as a header, an image and a footer. The three values travel in the
 * fragment's arguments bundle, so they survive when the system creates the fragment again, and the
 * image is found by matching its name against the fields of Resource.Drawable through reflection.
 */
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborPositions;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.LaborPositions
{
    public class LaborPositionPagerFragment : BaseFragment
    {
        TextView lblHeader;
        TextView lblFooter;
        ImageView imgPhoto;
        LinearLayout containBody;

        /// <summary>
        /// Bundle keys shared by CreateNewInstance and OnCreateView.
        /// </summary>
        static string HeaderText = "headerText";
        static string ImageName = "bodyImage";
        static string FooterText = "footerText";

        /// <summary>
        /// Use this rather than the constructor, because the page text and image name are only
        /// passed in through Arguments.
        /// </summary>
        public static LaborPositionPagerFragment CreateNewInstance(string header, string image, string footer)
        {
            var fragment = new LaborPositionPagerFragment();
            var args = new Bundle();
            args.PutString(HeaderText, header);
            args.PutString(ImageName, image);
            args.PutString(FooterText, footer);
            fragment.Arguments = args;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.labor_positions_pager, container, false);
            
            imgPhoto = view.FindViewById<ImageView>(Resource.Id.img_photo);

            lblHeader = view.FindViewById<TextView>(Resource.Id.lbl_header);
            lblFooter = view.FindViewById<TextView>(Resource.Id.lbl_footer);
            imgPhoto = view.FindViewById<ImageView>(Resource.Id.img_photo);
            containBody = view.FindViewById<LinearLayout>(Resource.Id.contain_body);

            // A missing key gives an empty string instead of null.
            string header = Arguments.GetString(HeaderText, "");
            string imgName = Arguments.GetString(ImageName, "");
            string footer = Arguments.GetString(FooterText, "");
            // The image name must match a field of Resource.Drawable exactly; if no field matches,
            // GetField returns null and this line throws.
            int imgId = (int)typeof(Resource.Drawable).GetField(imgName).GetValue(null);

            lblHeader.Text = header;
            lblFooter.Text = footer;
            imgPhoto.SetImageResource(imgId);

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }
    }
}

/*
 * Renders one labor stage on a single pager page. A factory method stores the stage as JSON in the
 * fragment's argument bundle. View creation reads it back, so the stage is still there if the
 * system re-creates the fragment. The view then fills the header, detail and contraction labels,
 * looks up two background drawables by name, and builds one bullet row per bullet string.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborStages;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Mobile.Droid.Extensions;
using Android.Util;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.LaborStages
{
    public class LaborStagePagerFragment : BaseFragment
    {
        /// <summary>
        /// Bundle key written by CreateNewInstance and read by OnCreateView; both must use this
        /// same key.
        /// </summary>
        private static string LaborStage = "laborStage";
        LinearLayout containBody, containBullets, containDialImage, containContractionImage;
        TextView lblHeader, lblStageHeader, lblStageDetails, lblFooter, lblDuration, lblConDurationTitle, lblConFrequencyTitle, lblConDuration, lblConFrequency;

        public static LaborStagePagerFragment CreateNewInstance(LaborStage laborStage)
        {
            var fragment = new LaborStagePagerFragment();
            var args = new Bundle();
            // The stage is flattened to a JSON string because a Bundle holds primitive,
            // serializable or parcelable values, not an arbitrary C# object.
            args.PutString(LaborStage, JsonConvert.SerializeObject(laborStage));
            fragment.Arguments = args;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_labor_stage_pager, container, false);
            // Reads back the JSON written by CreateNewInstance, so the fragment must be created
            // through that factory method.
            var laborStage = JsonConvert.DeserializeObject<LaborStage>(Arguments.GetString(LaborStage, ""));
            containDialImage = view.FindViewById<LinearLayout>(Resource.Id.containDialImage);
            containContractionImage = view.FindViewById<LinearLayout>(Resource.Id.containContractionImage);
            containBullets = view.FindViewById<LinearLayout>(Resource.Id.containBullets);
            // Finds the drawable id by reflection: the stage's image name is prefixed with "x" and
            // looked up as a static field of Resource.Drawable. For example, a DialImage of
            // "dial1" resolves to Resource.Drawable.xdial1. If no field matches, GetField returns
            // null and GetValue throws.
            containDialImage.SetBackgroundResource((int)typeof(Resource.Drawable).GetField("x" + laborStage.DialImage).GetValue(null));
            // Uses the same name-to-field lookup for the contraction image.
            containContractionImage.SetBackgroundResource((int)typeof(Resource.Drawable).GetField("x" + laborStage.ContractionImage).GetValue(null)); ;

            lblHeader = view.FindViewById<TextView>(Resource.Id.lblHeader);
            lblHeader.SetBackgroundColor(laborStage.TopBarColor.ToAndroidColor());
            lblStageHeader = view.FindViewById<TextView>(Resource.Id.lblStageHeader);
            lblStageDetails = view.FindViewById<TextView>(Resource.Id.lblStageDetails);
            // The stage duration is written into the view whose id is lblWeeksPregnant.
            lblDuration = view.FindViewById<TextView>(Resource.Id.lblWeeksPregnant);
            lblConDurationTitle = view.FindViewById<TextView>(Resource.Id.lblConDuration);
            lblConFrequencyTitle = view.FindViewById<TextView>(Resource.Id.lblConFrequency);
            lblConDuration = view.FindViewById<TextView>(Resource.Id.lblConDurationNum);
            lblConFrequency = view.FindViewById<TextView>(Resource.Id.lblConFrequencyNum);
            lblFooter = view.FindViewById<TextView>(Resource.Id.lblFooter);

            lblHeader.Text = laborStage.Name;
            lblStageHeader.Text = laborStage.Title;
            lblStageDetails.Text = laborStage.Subtitle;
            lblDuration.Text = laborStage.Duration;
            lblConDurationTitle.Text = "Contraction Duration";
            lblConFrequencyTitle.Text = "Contraction Frequency";
            lblConDuration.Text = laborStage.ContractionDuration;
            lblConFrequency.Text = laborStage.ContractionFrequency;

            // A single LayoutParams instance is shared by every bullet's text view. It fills the
            // row width and leaves 30 px below each bullet.
            LinearLayout.LayoutParams left = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            left.SetMargins(0, 0, 0, 30);

            // Each bullet becomes a horizontal row: a bullet glyph in the accent font colour, then
            // the bullet text. Rows are added to containBullets in list order.
            foreach (string bullet in laborStage.Bullets)
            {
                LinearLayout linear = new LinearLayout(Context);
                linear.Orientation = Android.Widget.Orientation.Horizontal;
                TextView bulletText = new TextView(Context);

                bulletText.Text = "• ";
                bulletText.TextSize = 20;
                bulletText.SetTextColor(ColorHelper.GetColorResource(Context, Resource.Color.colorAccentFont));

                TextView details = new TextView(Context);
                details.Text = bullet;
                details.LayoutParameters = left;

                linear.AddView(bulletText);
                linear.AddView(details);

                containBullets.AddView(linear);

            }


            return view;
        }
    }
}

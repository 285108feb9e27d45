/*
 * Shows a fixed portrait screen with one descriptive paragraph and a custom toolbar title, and
 * leaves it with a back-page slide animation. The back image's click handler is attached in
 * Configure and removed in Deconfigure, which the base activity calls from OnResume and OnPause,
 * so the handler is only live while the screen is in the foreground. Tapping the back image and
 * pressing the system back button both finish the activity with the same transition pair.
 */
using Android.App;
using Android.Content.PM;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.OS;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Settings
{
    [Activity(Label = "AboutCysarexActivity", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/MyTheme", WindowSoftInputMode = SoftInput.AdjustResize)]
    public class AboutCysarexActivity : BaseActivity
    {
        Android.Widget.TextView mTitle;
        TextView aboutCysarex;
        ImageView backImg;

        private Toolbar toolbar;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.about_cysarex_activity);


            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            mTitle = FindViewById<Android.Widget.TextView>(Resource.Id.tv_toolbar_title);
            backImg = FindViewById<ImageView>(Resource.Id.img_back);
            aboutCysarex = FindViewById<TextView>(Resource.Id.tv_about_cysarex);

            // The back image is made visible because it is the screen's own way back; the action
            // bar's up button is switched off below.
            backImg.Visibility = ViewStates.Visible;

            this.aboutCysarex.Text = "Northgate Hospital is a specialty hospital for women and infants in Riverton. Since opening in 1968, we have welcomed more than 300,000 babies. We are committed to offering everything you need to have a healthy pregnancy and baby.";
            this.aboutCysarex.Typeface = FontHelper.OpenSansSemiBold(Assets);

            // Title setup only happens when the layout has a toolbar; the action bar's own title
            // is blanked so the visible text comes from the separate title TextView.
            if (toolbar != null)
            {
                SetSupportActionBar(toolbar);
                SupportActionBar.SetDisplayHomeAsUpEnabled(false);
                SupportActionBar.SetHomeButtonEnabled(false);
                SupportActionBar.Title = "";
                mTitle.Text = "About Northgate";
                mTitle.Typeface = FontHelper.OpenSansSemiBold(Assets);
            }
        }

        /// <summary>
        /// Called from BaseActivity.OnResume, after OnCreate has found backImg, so the field is set
        /// by the time the handler is attached.
        /// </summary>
        protected override void Configure()
        {
            this.backImg.Click += this.BackClicked;
        }

        protected override void Deconfigure()
        {
            this.backImg.Click -= this.BackClicked;
        }

        void BackClicked(object sender, System.EventArgs e)
        {
            this.Finish();
            OverridePendingTransition(Resource.Animation.fragment_backpage_enter, Resource.Animation.fragment_backpage_exit);
        }

        /// <summary>
        /// Base is not called, so the system back press uses the same finish-and-animate path as
        /// the back image.
        /// </summary>
        public override void OnBackPressed()
        {
            this.Finish();
            OverridePendingTransition(Resource.Animation.fragment_backpage_enter, Resource.Animation.fragment_backpage_exit);
        }
    }
}

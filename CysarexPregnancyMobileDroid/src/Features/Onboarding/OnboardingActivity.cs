/*
 * Welcome screen shown before the onboarding forms: it fills in the intro text, scales heading and
 * body type to the screen width, and opens AboutYouActivity on Next.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Onboarding
{
    [Activity(Label = "OnboardingActivity", Theme = "@style/MyTransparentTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class OnboardingActivity : BaseActivity
    {
        Button btnNext;
        TextView onboardingText;
        TextView onboardingHeading;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_onboarding);

            btnNext = FindViewById<Button>(Resource.Id.btn_next);
            onboardingText = FindViewById<TextView>(Resource.Id.onboarding_text);
            onboardingHeading = FindViewById<TextView>(Resource.Id.onboarding_heading);

            onboardingText.Text = "This will be the most amazing journey you have ever taken. Not only will your belly grow, but you will grow as a person, too. Because you're not just having a baby - you're becoming a mother. From the moment you find out you're pregnant to the day you hold your baby in your arms, we're here for you. Thanks for letting us share your journey. Now let's get ready!";
            onboardingHeading.Typeface = FontHelper.OpenSansSemiBold(Assets);

            // Sizes follow the width in dp so the text keeps the same share of the screen across
            // densities; e.g. 1080 px at density 3 is 360 dp, giving a heading of 27 and body text
            // of 13.5, in the sp units the TextSize setter uses.
            DisplayMetrics displayMetrics = Resources.DisplayMetrics;
            float width = ConvertPxToDp(displayMetrics.WidthPixels);
            onboardingHeading.TextSize = width * 0.075f;
            onboardingText.TextSize = width * 0.0375f;
        }

        protected override void Configure()
        {
            btnNext.Click += NextActivity;
        }

        protected override void Deconfigure()
        {
            btnNext.Click -= NextActivity;
        }

        void NextActivity(object sender, System.EventArgs e)
        {
            // This screen is not finished, so going back from AboutYouActivity returns here.
            StartActivity(new Intent(Android.App.Application.Context, typeof(AboutYouActivity)));
            OverridePendingTransition(Resource.Animation.abc_slide_in_top, Resource.Animation.abc_fade_in);
        }

        /// <summary>
        /// Divides pixels by the display density and cuts the result down to a whole number; e.g.
        /// 1080 px at density 2.75 gives 392.7, returned as 392.
        /// </summary>
        private float ConvertPxToDp(int pixels)
        {
            return (int)(pixels / Resources.DisplayMetrics.Density);
        }
    }
}

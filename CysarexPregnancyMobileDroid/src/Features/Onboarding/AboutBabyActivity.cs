/*
 * Last onboarding step, asking whether one or several babies are expected and, for several,
 * whether two or three. On creation it reads the UserSettings JSON passed by the previous screen,
 * stores the due date on App.User and as a saved form response, and turns on weekly notifications.
 * Radio clicks write BabyAmount and enable Next. Next serializes the settings into MainActivity
 * and closes the onboarding screens behind it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Envoc.Core.Common.Commands;
using Newtonsoft.Json;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Onboarding
{
    [Activity(Label = "About Baby", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/MyTheme", WindowSoftInputMode = SoftInput.AdjustResize)]
    public class AboutBabyActivity : BaseActivity
    {
        Android.Support.V7.Widget.Toolbar toolbar;
        TextView mTitle;

        TextView numberBabiesText;
        ImageView backImg;
        Button btnNext;

        RadioGroup radioMultiBaby;
        RadioGroup radioBabyAmount;
        RadioButton radioBtnMultipleBaby;
        RadioButton radioBtnSingleBaby;
        RadioButton radioBtnTwo;
        RadioButton radioBtnThree;

        UserSettings userSettings;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_about_baby);

            // The extra comes from AboutYouActivity or CalculateDueDateActivity; the due date is
            // saved under the "due-date" key as its tick count written out as text.
            if (Intent.GetStringExtra("UserSettings") != null)
            {
                userSettings = JsonConvert.DeserializeObject<UserSettings>(Intent.GetStringExtra("UserSettings"));

                App.User.DueDate = userSettings.DueDate;

                Mediator.Execute(new SaveFormResponseCommand("due-date", userSettings.DueDate.Ticks.ToString(), false));
            }

            // This runs whether or not settings arrived, so weekly notifications are switched on
            // and configured at this step in every case.
            App.User.WeeklyNotifications = true;
            Helpers.NotificationHelper.ConfigureNotifications();

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            mTitle = FindViewById<TextView>(Resource.Id.title_text);

            numberBabiesText = FindViewById<TextView>(Resource.Id.number_babies_text);
            backImg = FindViewById<ImageView>(Resource.Id.back_img);
            btnNext = FindViewById<Button>(Resource.Id.btn_next);
            radioMultiBaby = FindViewById<RadioGroup>(Resource.Id.radio_multi_baby);
            radioBtnMultipleBaby = FindViewById<RadioButton>(Resource.Id.radio_btn_multiple_babies);
            radioBtnSingleBaby = FindViewById<RadioButton>(Resource.Id.radio_btn_single_baby);

            radioBabyAmount = FindViewById<RadioGroup>(Resource.Id.radio_baby_amount);
            radioBtnTwo = FindViewById<RadioButton>(Resource.Id.radio_btn_two);
            radioBtnThree = FindViewById<RadioButton>(Resource.Id.radio_btn_three);

            // Without the extra a fresh settings object is used, so the names, due date and
            // BabyAmount keep their defaults until the user makes a choice.
            userSettings = userSettings ?? new UserSettings();

            backImg.Visibility = ViewStates.Visible;
            // Next starts disabled until a baby count is known.
            ChangeButton(0);

            if (toolbar != null)
            {
                SetSupportActionBar(toolbar);
                SupportActionBar.SetDisplayHomeAsUpEnabled(false);
                SupportActionBar.SetHomeButtonEnabled(false);
                SupportActionBar.Title = "";
                mTitle.Text = "About Baby";
                mTitle.Typeface = FontHelper.OpenSansSemiBold(Assets);
            }
        }

        /// <summary>
        /// An argument of 1 gives the filled button with white text and enables it; any other value
        /// gives the outlined pink style and disables it.
        /// </summary>
        private void ChangeButton(int enabled)
        {
            if (enabled == 1)
            {
                btnNext.SetBackgroundResource(Resource.Drawable.rounded_pink_rectangle);
                btnNext.SetTextColor(ColorHelper.GetColorResource(this, Resource.Color.white));
                btnNext.Enabled = true;
            }
            else
            {
                btnNext.SetBackgroundResource(Resource.Drawable.rounded_pink_rectangle_border);
                btnNext.SetTextColor(ColorHelper.GetColorResource(this, Resource.Color.pink));
                btnNext.Enabled = false;
            }
        }

        /// <summary>
        /// Each handler added here is removed in Deconfigure; keep the two lists matched when
        /// adding a control.
        /// </summary>
        protected override void Configure()
        {
            backImg.Click += BackClicked;
            btnNext.Click += NextActivity;
            radioBtnMultipleBaby.Click += MultipleBabyClicked;
            radioBtnSingleBaby.Click += SingleBabyClicked;
            radioBtnTwo.Click += TwoBabiesClicked;
            radioBtnThree.Click += ThreeBabiesClicked;
        }

        protected override void Deconfigure()
        {
            backImg.Click -= BackClicked;
            btnNext.Click -= NextActivity;
            radioBtnMultipleBaby.Click -= MultipleBabyClicked;
            radioBtnSingleBaby.Click -= SingleBabyClicked;
            radioBtnTwo.Click -= TwoBabiesClicked;
            radioBtnThree.Click -= ThreeBabiesClicked;
        }

        private void ThreeBabiesClicked(object sender, System.EventArgs e)
        {
            userSettings.BabyAmount = 3;
            ChangeButton(1);
        }

        private void TwoBabiesClicked(object sender, System.EventArgs e)
        {
            userSettings.BabyAmount = 2;
            ChangeButton(1);
        }

        private void SingleBabyClicked(object sender, System.EventArgs e)
        {
            // Hides the count group but keeps its checked button, which MultipleBabyClicked reads
            // if the user switches back.
            numberBabiesText.Visibility = ViewStates.Gone;
            radioBabyAmount.Visibility = ViewStates.Gone;
            userSettings.BabyAmount = 1;
            ChangeButton(1);
        }

        private void MultipleBabyClicked(object sender, System.EventArgs e)
        {
            numberBabiesText.Visibility = ViewStates.Visible;
            radioBabyAmount.Visibility = ViewStates.Visible;
            // Restores the count from an earlier two/three pick; e.g. three, then single, then
            // multiple again sets BabyAmount back to 3 and enables Next. With neither button
            // checked, Next stays disabled until one is picked.
            if (radioBabyAmount.CheckedRadioButtonId == Resource.Id.radio_btn_two || radioBabyAmount.CheckedRadioButtonId == Resource.Id.radio_btn_three)
            {
                userSettings.BabyAmount = radioBtnThree.Checked ? 3 : 2;
                ChangeButton(1);
            }
            else
                ChangeButton(0);
        }

        void BackClicked(object sender, System.EventArgs e)
        {
            // The on-screen back arrow behaves like the hardware back in OnBackPressed: it
            // finishes this screen with a fade, returning to the previous step.
            Finish();
            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
        }

        void NextActivity(object sender, System.EventArgs e)
        {
            var intent = new Intent(this, typeof(Configuration.MainActivity));

            intent.PutExtra("UserSettings", JsonConvert.SerializeObject(userSettings));

            StartActivity(intent);
            // FinishAffinity finishes this activity together with the activities below it in the
            // task that share its affinity, which clears the onboarding screens behind
            // MainActivity.
            FinishAffinity();
            OverridePendingTransition(Resource.Animation.abc_slide_in_top, Resource.Animation.abc_fade_in);
        }

        public override void OnBackPressed()
        {
            Finish();
            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
        }
    }
}

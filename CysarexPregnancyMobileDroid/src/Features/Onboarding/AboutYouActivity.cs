/*
 * First onboarding form, collecting first and last name and whether the due date is already known.
 * Every text change, radio click and date pick goes through UpdateForm, which decides whether Next
 * is enabled and whether the date field is shown. Next copies the names into a new UserSettings
 * and passes it as JSON either to AboutBabyActivity with the picked due date or, when the date is
 * unknown, to CalculateDueDateActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Onboarding
{
    [Activity(Label = "About You", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/MyTheme", WindowSoftInputMode = SoftInput.AdjustResize)]
    public class AboutYouActivity : BaseActivity
    {
        Android.Support.V7.Widget.Toolbar toolbar;
        TextView mTitle;

        TextView dueDateText;
        ImageView backImg;
        Button btnNext;

        EditText firstName;
        EditText lastName;

        RadioGroup radioDueDate;

        RadioButton radioYes;
        RadioButton radioNo;

        EditText chooseDate;

        UserSettings userSettings;

        DatePickerDialog dueDatePicker;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_about_you);

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            mTitle = FindViewById<TextView>(Resource.Id.title_text);
            backImg = FindViewById<ImageView>(Resource.Id.back_img);
            btnNext = FindViewById<Button>(Resource.Id.btn_next);

            firstName = FindViewById<EditText>(Resource.Id.name_first);
            lastName = FindViewById<EditText>(Resource.Id.name_last);

            radioDueDate = FindViewById<RadioGroup>(Resource.Id.radio_group);

            radioYes = FindViewById<RadioButton>(Resource.Id.radio_btn_yes);
            radioNo = FindViewById<RadioButton>(Resource.Id.radio_btn_no);

            dueDateText = FindViewById<TextView>(Resource.Id.select_date_text);

            chooseDate = FindViewById<EditText>(Resource.Id.choose_date);

            // Built fresh each time the screen is created; nothing is carried in from the welcome
            // screen.
            userSettings = new UserSettings();

            // Android's date picker counts months from zero, so today's month is shifted down by
            // one; e.g. March (3) becomes index 2.
            var today = System.DateTime.Today;
            dueDatePicker = new DatePickerDialog(new ContextThemeWrapper(this, Resource.Style.DatePickerTheme),
            OnDateSet, today.Year, today.Month - 1, today.Day);

            backImg.Visibility = ViewStates.Visible;
            // Next stays disabled until UpdateForm finds the form complete.
            ChangeButton(0);

            if (toolbar != null)
            {
                SetSupportActionBar(toolbar);
                SupportActionBar.SetDisplayHomeAsUpEnabled(false);
                SupportActionBar.SetHomeButtonEnabled(false);
                SupportActionBar.Title = "";
                mTitle.Text = "About You";
                mTitle.Typeface = FontHelper.OpenSansSemiBold(Assets);
            }

        }

        /// <summary>
        /// Next is enabled when both names hold text and either No is checked, or Yes is checked
        /// and a date has been picked into chooseDate. With neither radio checked it stays
        /// disabled.
        /// </summary>
        void UpdateForm()
        {
            if (firstName.Text != "" && lastName.Text != "" && radioDueDate.CheckedRadioButtonId == Resource.Id.radio_btn_no)
            {
                ChangeButton(1);
            }
            else if (firstName.Text != "" && lastName.Text != "" && radioDueDate.CheckedRadioButtonId == Resource.Id.radio_btn_yes && chooseDate.Text != "")
            {
                ChangeButton(1);
            }
            else
            {
                ChangeButton(0);
            }

            // The date prompt and field show only while Yes is checked; switching to No hides them
            // but keeps any picked date text.
            if (radioDueDate.CheckedRadioButtonId == Resource.Id.radio_btn_yes)
            {
                dueDateText.Visibility = ViewStates.Visible;
                chooseDate.Visibility = ViewStates.Visible;
            }
            else
            {
                dueDateText.Visibility = ViewStates.Gone;
                chooseDate.Visibility = ViewStates.Gone;
            }
        }

        void ChangeButton(int enabled)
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

        public override void OnBackPressed()
        {
            Finish();
            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
        }

        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // The short date text marks that a date was picked, which UpdateForm checks;
            // NextActivity reads the date from the picker itself.
            chooseDate.Text = e.Date.ToShortDateString();
            UpdateForm();
        }

        protected override void Configure()
        {
            backImg.Click += BackClicked;
            firstName.TextChanged += FirstNameChanged;
            lastName.TextChanged += LastNameChanged;
            radioYes.Click += RadioYesClicked;
            radioNo.Click += RadioNoClicked;
            // chooseDate opens the picker on click rather than acting as a typed input.
            chooseDate.Click += DateChosen;
            btnNext.Click += NextActivity;
        }

        protected override void Deconfigure()
        {
            backImg.Click -= BackClicked;
            firstName.TextChanged -= FirstNameChanged;
            lastName.TextChanged -= LastNameChanged;
            radioYes.Click -= RadioYesClicked;
            radioNo.Click -= RadioNoClicked;
            chooseDate.Click -= DateChosen;
            btnNext.Click -= NextActivity;
        }

        void BackClicked(object sender, System.EventArgs e)
        {
            Finish();
            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
        }

        void FirstNameChanged(object sender, System.EventArgs e)
        {
            UpdateForm();
        }

        void LastNameChanged(object sender, System.EventArgs e)
        {
            UpdateForm();
        }

        void RadioYesClicked(System.Object sender, System.EventArgs e)
        {
            UpdateForm();
        }

        void RadioNoClicked(System.Object sender, System.EventArgs e)
        {
            UpdateForm();
        }

        void DateChosen(System.Object sender, System.EventArgs e)
        {
            dueDatePicker.Show();
        }

        /// <summary>
        /// The button is enabled only after UpdateForm has found both names filled in, so neither
        /// name is empty here.
        /// </summary>
        void NextActivity(object sender, System.EventArgs e)
        {
            userSettings.FirstName = firstName.Text;
            userSettings.LastName = lastName.Text;

            if (radioDueDate.CheckedRadioButtonId == Resource.Id.radio_btn_yes)
            {
                // The Yes branch can only be reached after a date was picked, so the picker holds
                // the user's chosen date, not today.
                userSettings.DueDate = dueDatePicker.DatePicker.DateTime;

                Intent intent = new Intent(this, typeof(AboutBabyActivity));
                intent.PutExtra("UserSettings", JsonConvert.SerializeObject(userSettings));

                // This screen is not finished, so going back from the next step returns here with
                // the fields still filled.
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.abc_slide_in_top, Resource.Animation.abc_fade_in);
            }
            else
            {
                Intent intent = new Intent(this, typeof(CalculateDueDateActivity));
                intent.PutExtra("UserSettings", JsonConvert.SerializeObject(userSettings));

                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.abc_slide_in_top, Resource.Animation.abc_fade_in);
            }
        }
    }
}

/*
 * Works out a due date for a user who does not know it, counting from either the start of the last
 * period or the conception date. The two method buttons set the conception flag and reveal the
 * date field. Each date pick or method switch calls CalculateDueDate, which adds the matching
 * OnboardingValue day count to the picked date and writes a spelled-out result line. Next becomes
 * enabled after the first date pick and forwards the settings, now carrying dueDate, to
 * AboutBabyActivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Cysarex.Pregnancy.Mobile.Core.Features.Onboarding;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Onboarding
{
    [Activity(Label = "Calculate Due Date", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/MyTheme", WindowSoftInputMode = SoftInput.AdjustResize)]
    public class CalculateDueDateActivity : BaseActivity
    {
        Android.Support.V7.Widget.Toolbar toolbar;
        TextView mTitle;

        TextView selectDateText;
        TextView calculatedDateText;
        ImageView backImg;
        Button btnNext;
        Button btnLastPeriod;
        Button btnConception;

        EditText calculateDate;

        UserSettings userSettings;

        string month;
        string day;
        string year;
        /// <summary>
        /// False means the picked date is the start of the last period; true means it is the
        /// conception date.
        /// </summary>
        bool conception;
        /// <summary>
        /// Last computed due date, which NextActivity copies into userSettings.
        /// </summary>
        System.DateTime dueDate;

        DatePickerDialog calculateDatePicker;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_calculate_due_date);

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            mTitle = FindViewById<TextView>(Resource.Id.title_text);

            selectDateText = FindViewById<TextView>(Resource.Id.date_text);
            calculatedDateText = FindViewById<TextView>(Resource.Id.calculated_date_text);
            backImg = FindViewById<ImageView>(Resource.Id.back_img);
            btnNext = FindViewById<Button>(Resource.Id.btn_next);
            btnLastPeriod = FindViewById<Button>(Resource.Id.btn_period);
            btnConception = FindViewById<Button>(Resource.Id.btn_conception);

            calculateDate = FindViewById<EditText>(Resource.Id.calculate_date);

            conception = false;

            // Requires the UserSettings extra sent by AboutYouActivity; its names are kept and
            // only DueDate is replaced later.
            userSettings = JsonConvert.DeserializeObject<UserSettings>(Intent.GetStringExtra("UserSettings"));

            btnLastPeriod.SetBackgroundResource(Resource.Drawable.rounded_pink_rectangle_border_white_fill);
            btnConception.SetBackgroundResource(Resource.Drawable.rounded_pink_rectangle_border_white_fill);

            calculatedDateText.Typeface = FontHelper.OpenSansSemiBold(Assets);

            var today = System.DateTime.Today;
            // Android's picker months are zero-based, hence today.Month - 1.
            calculateDatePicker = new DatePickerDialog(new ContextThemeWrapper(this, Resource.Style.DatePickerTheme),
            OnDateSet, today.Year, today.Month - 1, today.Day);

            backImg.Visibility = ViewStates.Visible;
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

        /// <summary>
        /// Reveals the date field and the result line, then recomputes with the newly chosen method
        /// so the result updates straight away; before any pick the picker still holds today, so
        /// the result counts from today.
        /// </summary>
        void ShowControls()
        {
            selectDateText.Visibility = ViewStates.Visible;
            calculateDate.Visibility = ViewStates.Visible;
            calculatedDateText.Visibility = ViewStates.Visible;

            if (!conception)
                CalculateDueDate(1);
            else
                CalculateDueDate(2);
        }

        /// <summary>
        /// Selection 1 counts from the last period and 2 from conception; any other value leaves
        /// dueDate at today. The picker's DateTime is read rather than the text field.
        /// </summary>
        void CalculateDueDate(int selection)
        {
            dueDate = System.DateTime.Today;

            if (selection == 1)
            {
                dueDate = calculateDatePicker.DatePicker.DateTime.AddDays(OnboardingValue.DaysFromLastPeriodToDueDate);
            }
            else if (selection == 2)
            {
                dueDate = calculateDatePicker.DatePicker.DateTime.AddDays(OnboardingValue.DaysFromConceptionToDueDate);
            }

            // Spells the month out in English; e.g. month 7 maps to July, so the line reads "Your
            // Due Date is July <day>, <year>!".
            switch (dueDate.Month)
            {
                case 1:
                    month = "January"; break;
                case 2:
                    month = "February"; break;
                case 3:
                    month = "March"; break;
                case 4:
                    month = "April"; break;
                case 5:
                    month = "May"; break;
                case 6:
                    month = "June"; break;
                case 7:
                    month = "July"; break;
                case 8:
                    month = "August"; break;
                case 9:
                    month = "September"; break;
                case 10:
                    month = "October"; break;
                case 11:
                    month = "November"; break;
                case 12:
                    month = "December"; break;
            }

            day = dueDate.Day.ToString();
            year = dueDate.Year.ToString();

            calculatedDateText.Text = "Your Due Date is " + month + " " + day + ", " + year + "!";
        }

        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            calculateDate.Text = e.Date.ToShortDateString();

            if (!conception)
                CalculateDueDate(1);
            else
                CalculateDueDate(2);

            // The first pick enables Next and later picks leave it enabled. The method buttons
            // alone never enable it, so Next needs a picked date.
            if (!btnNext.Enabled)
                ChangeButton(1);
        }

        /// <summary>
        /// Matched one-for-one with the removals in Deconfigure.
        /// </summary>
        protected override void Configure()
        {
            backImg.Click += BackClicked;
            btnNext.Click += NextActivity;
            calculateDate.Click += DateChosen;
            btnConception.Click += ConceptionClicked;
            btnLastPeriod.Click += LastPeriodClicked;
        }

        protected override void Deconfigure()
        {
            backImg.Click -= BackClicked;
            btnNext.Click -= NextActivity;
            calculateDate.Click -= DateChosen;
            btnConception.Click -= ConceptionClicked;
            btnLastPeriod.Click -= LastPeriodClicked;
        }

        void DateChosen(object sender, System.EventArgs e)
        {
            calculateDatePicker.Show();
        }

        void ConceptionClicked(object sender, System.EventArgs e)
        {
            // A pink fill marks the chosen method and a white fill marks the other.
            btnConception.SetBackgroundResource(Resource.Drawable.rounded_pink_rectangle_border_pink_fill);
            btnLastPeriod.SetBackgroundResource(Resource.Drawable.rounded_pink_rectangle_border_white_fill);
            btnConception.SetTextColor(ColorHelper.GetColorResource(this, Resource.Color.white));
            btnLastPeriod.SetTextColor(ColorHelper.GetColorResource(this, Resource.Color.black));

            conception = true;
            ShowControls();
        }
        void LastPeriodClicked(object sender, System.EventArgs e)
        {
            btnConception.SetBackgroundResource(Resource.Drawable.rounded_pink_rectangle_border_white_fill);
            btnLastPeriod.SetBackgroundResource(Resource.Drawable.rounded_pink_rectangle_border_pink_fill);
            btnLastPeriod.SetTextColor(ColorHelper.GetColorResource(this, Resource.Color.white));
            btnConception.SetTextColor(ColorHelper.GetColorResource(this, Resource.Color.black));

            conception = false;
            ShowControls();
        }

        void NextActivity(object sender, System.EventArgs e)
        {
            // Holds the result for the latest date and method, since every pick and every method
            // switch recomputes it.
            userSettings.DueDate = dueDate;

            Intent intent = new Intent(this, typeof(AboutBabyActivity));
            intent.PutExtra("UserSettings", JsonConvert.SerializeObject(userSettings));

            // This screen is not finished, so going back from AboutBabyActivity returns here.
            StartActivity(intent);
            OverridePendingTransition(Resource.Animation.abc_slide_in_top, Resource.Animation.abc_fade_in);
        }

        void BackClicked(object sender, System.EventArgs e)
        {
            Finish();
            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
        }

        public override void OnBackPressed()
        {
            Finish();
            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
        }
    }
}

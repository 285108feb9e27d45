/*
 * Presents a date input, with an optional time, as a text box that opens a date picker on click
 * and, when IncludeTime is set, a time picker right after. The stored value is DateTime ticks
 * written as text. OnCreateView turns it into display text, the pickers write display text, and
 * each TextChanged rebuilds dateTime from the picked date and time and saves its ticks. For time
 * inputs the stored hour is six hours ahead of the shown hour, and OnCreateView and
 * HandleTextChanged apply that offset in opposite directions.
 */
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    using System;

    using Android.App;
    using Android.OS;
    using Android.Text;
    using Android.Views;
    using Android.Widget;

    using Cysarex.Pregnancy.Mobile.Droid.Helpers;

    public class DateInputContentFragment : InputContentFragment<DateProperties>
    {
        private TextView title;
        private EditText editText;
        private DatePickerDialog datePickerDialog;
        private TimePickerDialog timePickerDialog;
        /// <summary>
        /// Date from the dialog. It stays default(DateTime) until OnDateSet runs.
        /// </summary>
        private DateTime date;

        /// <summary>
        /// Last picked time, or null if none was picked. HandleTextChanged takes the date-only path
        /// on null.
        /// </summary>
        private TimePickerDialog.TimeSetEventArgs time;

        private DateTime dateTime;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.InputDate, container, false);

            this.title = view.FindViewById<TextView>(Resource.Id.label);
            this.editText = view.FindViewById<EditText>(Resource.Id.editText);

            this.title.Typeface =  FontHelper.OpenSansSemiBold(Context.Assets);
            this.title.Text = Properties.Label;

            var dt = DateTime.Now;
            // Android's date picker counts months from 0, hence Month - 1. Both pickers open at
            // the current date and time, not the stored one.
            datePickerDialog = new DatePickerDialog(new ContextThemeWrapper(Context, Resource.Style.AppTheme_Picker), OnDateSet, dt.Year, dt.Month -1, dt.Day);
            // false selects the 12-hour clock.
            timePickerDialog = new TimePickerDialog(new ContextThemeWrapper(Context, Resource.Style.AppTheme_TimePicker), this.OnTimeSet, dt.Hour, dt.Minute, false);

            dateTime = DateTime.Now;

            try
            {
                // A non-numeric or out-of-range stored value throws, and the catch leaves the box
                // empty.
                var datevalue = new DateTime(Convert.ToInt64(GetValue()));
                // With a time, the shown date is taken six hours earlier to undo the save offset.
                // For example, a stored 02:00 on the 5th shows as the 4th.
                this.editText.Text = (Properties.IncludeTime ? datevalue.AddHours(-6) : datevalue).ToShortDateString();

                if (Properties.IncludeTime)
                {
                    int convHourInt = datevalue.Hour;
                    string convMinuteText = datevalue.Minute.ToString();
                    var PM = false;
                    // After the six-hour shift back, stored hours 18 through 23 and 0 through 5
                    // fall between noon and midnight, so they get PM.
                    if (convHourInt >= 18 || convHourInt < 6)
                    {
                        PM = true;
                    }

                    // Shifts back six hours, then wraps to the 12-hour clock. A stored 20 gives 14
                    // and then 2 PM; a stored 3 gives 9 PM; a stored 6 gives 12 AM.
                    if (convHourInt > 6)
                    {
                        convHourInt -= 6;
                    }
                    else
                    {
                        convHourInt += 6;
                    }

                    if (convHourInt >= 13)
                    {
                        convHourInt -= 12;
                    }

                    // Pads minutes to two digits, so 5 becomes "05".
                    if (datevalue.Minute < 10)
                    {
                        convMinuteText = "0" + convMinuteText;
                    }

                    editText.Text += ", " + convHourInt.ToString() + ":" + convMinuteText;

                    if (PM)
                    {
                        editText.Text += " PM";
                    }
                    else
                    {
                        editText.Text += " AM";
                    }

                    dateTime = new DateTime(datevalue.Year, datevalue.Month, datevalue.Day, convHourInt, datevalue.Minute, 0);
                }
            }
            catch
            {
                this.editText.Text = string.Empty;
            }

            return view;
        }

        /// <summary>
        /// Turns the picker's 24-hour HourOfDay into 12-hour text appended after the date: 0 gives
        /// 12 AM, 12 gives 12 PM, and 15 gives 3 PM. The time field is assigned before the text
        /// changes, so HandleTextChanged sees the new time.
        /// </summary>
        void OnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            string amOrPM = "AM";

            int hourInt = e.HourOfDay;
            string minuteText = e.Minute.ToString();

            if (hourInt > 12)
            {
                amOrPM = "PM";
                hourInt = e.HourOfDay - 12;
            }
            else if (hourInt == 12)
            {
                amOrPM = "PM";
            }
            else if (hourInt == 0)
            {
                hourInt = 12;
            }

            if (Convert.ToInt32(minuteText) < 10)
            {
                minuteText = "0" + minuteText;
            }

            time = e;
            editText.Text = editText.Text + ", " + hourInt.ToString() + ":" + minuteText + " " + amOrPM;
        }

        /// <summary>
        /// Picker months are 0-based, so adding 1 gives the calendar month. The date field is set
        /// before the text changes, so HandleTextChanged builds from the new date.
        /// </summary>
        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = new DateTime(e.Year, e.Month + 1, e.DayOfMonth);
            this.editText.Text = e.Date.ToShortDateString();

            if (Properties.IncludeTime)
            {
                // The time dialog opens only after a date is set, so OnTimeSet appends to text
                // that already holds the date.
                timePickerDialog.Show();
            }
        }

        protected override void Configure()
        {
            this.editText.Click += EditTextClicked;
            this.editText.TextChanged += HandleTextChanged;
        }

        protected override void Deconfigure()
        {
            this.editText.Click -= EditTextClicked;
            this.editText.TextChanged -= HandleTextChanged;
        }

        private void EditTextClicked(object sender, EventArgs e)
        {
            datePickerDialog.Show();
        }

        /// <summary>
        /// Runs on every text change, including those from the pickers. It saves a value built from
        /// the date and time fields, not parsed from the text.
        /// </summary>
        private void HandleTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            if (time == null)
            {

                // noon, stored six hours later like a picked time when the input has one
                dateTime = new DateTime(date.Year, date.Month, date.Day, Properties.IncludeTime ? 18 : 12, 0, 0);
            }
            else
            {
                var hourVal = time.HourOfDay;
                var dayVal = date;

                // Adds six hours, rolling past midnight into the next day. A picked 9 gives 15 on
                // the same day; a picked 20 gives 2 on the next day.
                if (hourVal < 18)
                {

                    hourVal += 6;

                }
                else
                {
                    hourVal -= 18;
                    dayVal = date.AddDays(1);
                }

                dateTime = new DateTime(dayVal.Year, dayVal.Month, dayVal.Day, hourVal, time.Minute, 0);
            }

            // Ticks are saved as decimal text, the form that OnCreateView's Convert.ToInt64 reads
            // back.
            ValueChanged(dateTime.Ticks.ToString());
        }
    }
}

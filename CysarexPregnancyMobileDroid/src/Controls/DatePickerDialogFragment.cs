/*
 * Shows a date picker dialog inside a support DialogFragment: the constructor keeps the themed
 * context, start date and listener, and OnCreateDialog builds the dialog from them whenever it is
 * needed.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using DialogFragment = Android.Support.V4.App.DialogFragment;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    /// <summary>
    /// A date picker, starting at the given date, that reports the picked date to the listener.
    /// </summary>
    public class DatePickerDialogFragment : DialogFragment
    {
        private readonly ContextThemeWrapper context;
        private readonly DateTime date;
        private readonly DatePickerDialog.IOnDateSetListener listener;

        public DatePickerDialogFragment(ContextThemeWrapper context, DateTime date, DatePickerDialog.IOnDateSetListener listener)
        {
            this.context = context;
            this.date = date;
            this.listener = listener;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Android numbers months from 0, so March (3) is passed as 2.
            return new DatePickerDialog(context, listener, date.Year, date.Month - 1, date.Day);
        }
    }
}

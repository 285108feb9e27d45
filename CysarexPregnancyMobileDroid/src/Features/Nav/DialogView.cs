/*
 * Shows native Android alert and yes/no confirmation dialogs, each built against whichever
 * activity AppState.CurrentActivity holds at the moment of the call.
 */
using System;
using Android.Content;
using Android.Support.V7.App;
using Cysarex.Pregnancy.Mobile.Core.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Nav
{
    public class DialogView : IDialogView
    {
        public void ShowAlert(string title, string message)
        {
            var builder = new AlertDialog.Builder(AppState.CurrentActivity);
            builder.SetTitle(title);
            builder.SetMessage(message);
            // The OK button's empty handler only lets the dialog dismiss itself; nothing else
            // runs.
            builder.SetNeutralButton("OK", (sender, args) => { });
            builder.Show();
        }

        public void ShowConfirmation(string title, string message, Action confirmationAction)
        {
            var builder = new AlertDialog.Builder(AppState.CurrentActivity);
            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetNegativeButton("No", (sender, args) => { });
            // Only Yes runs confirmationAction; No and any other way of dismissing the dialog
            // leave it uncalled.
            builder.SetPositiveButton("Yes", (sender, args) => confirmationAction());
            builder.Show();
        }
    }
}

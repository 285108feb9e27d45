/*
 * Shows one-button alerts on whichever activity AppState.CurrentActivity holds, building and
 * showing the dialog on that activity's UI thread so callers on any thread can use it. Show takes
 * the caller's title, while ShowError always uses "Oops".
 */
using Android.App;
using Android.Util;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;

namespace Cysarex.Pregnancy.Mobile.Droid.PlatformServices
{
	public class AlertView : IAlertView
	{
        public void Show(string title, string message, string cancelTitle = "OK", params string[] otherButtons)
        {
            AppState.CurrentActivity.RunOnUiThread(() =>
            {
                var alert = new AlertDialog.Builder(AppState.CurrentActivity);
                alert.SetTitle(title);
                alert.SetMessage(message);
                // An empty handler is enough, because an AlertDialog button dismisses the dialog
                // by itself.
                alert.SetPositiveButton(cancelTitle, (sender, e) =>
                {
                });
                alert.Show();
            });
        }

		public void ShowError(string message, string cancelTitle = "OK")
        {
            AppState.CurrentActivity.RunOnUiThread(() =>
            {
                var alert = new AlertDialog.Builder(AppState.CurrentActivity);
                alert.SetTitle("Oops");
                alert.SetMessage(message);
                alert.SetPositiveButton(cancelTitle, (sender, e) =>
                {
                });
                alert.Show();
            });
        }

      
	}
}

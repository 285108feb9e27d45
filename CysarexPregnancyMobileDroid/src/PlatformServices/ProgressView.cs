/*
 * Shows a spinner-style loading dialog.
 */
using Android.App;

namespace Cysarex.Pregnancy.Mobile.Droid.PlatformServices
{
    public static class ProgressView
    {
        public static ProgressDialog ShowLoading(Activity activity, string message = null)
        {
            var progressDialog = new ProgressDialog(activity, Resource.Style.LoadingDialog) { Indeterminate = true };
            progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            if (!string.IsNullOrEmpty(message))
            {
                progressDialog.SetMessage(message);
            }
            // The dialog cannot be cancelled by the user, so the caller must dismiss the returned
            // dialog. A null or empty message shows the spinner only.
            progressDialog.SetCancelable(false);
            progressDialog.Show();
            return progressDialog;
        }
    }
}

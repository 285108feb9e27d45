/*
 * Shows a yes/no prompt that opens the app's store page on yes, and on no only closes.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Settings
{
	public class AlertDialogFragment : DialogFragment
	{
		public static AlertDialogFragment NewInstance(Bundle bundle)
        {
            return new AlertDialogFragment
            {
				Arguments = bundle
            };
        }

		Button noButton, yesButton;
		TextView dialogTitle;
		View view;
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.AlertDialogFragment, container, false);
			noButton = view.FindViewById<Button>(Resource.Id.noButton);
			yesButton = view.FindViewById<Button>(Resource.Id.yesButton);
			dialogTitle = view.FindViewById<TextView>(Resource.Id.dialogTitle);
			

			noButton.Click += (object sender, EventArgs e) => {
				Dismiss();
			};

			// The package name becomes the id parameter of the store details address, so a package
			// named a.b opens the listing for id a.b, and the view action lets the system choose a
			// store app or a browser.
			yesButton.Click += (object sender, EventArgs e) => {
				Dismiss();
                var packageName = Activity.PackageName;
				string androidPackageUrl = "https://play.google.com/store/apps/details?id=" + packageName;
				StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(androidPackageUrl)));
			};

			// Outside taps don't close it, so only the buttons or back do.
			Dialog.SetCanceledOnTouchOutside(false);

			return view;
		}
	}
}

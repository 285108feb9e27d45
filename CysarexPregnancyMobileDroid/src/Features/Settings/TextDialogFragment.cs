/*
 * Shows a yes/no dialog in which yes sets the hosting settings activity's DialogResponse to true,
 * and any close is passed on to that activity's dismiss listener. The host must be a
 * SettingsActivity that also implements IDialogInterfaceOnDismissListener, or the casts throw.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Settings
{
	class TextDialogFragment : DialogFragment
	{
		public static TextDialogFragment NewInstance(Bundle bundle)
		{
			return new TextDialogFragment
			{
				Arguments = bundle
			};
		}

		Button noButton, yesButton;
		TextView dialogTitle, dialogMessage;
		View view;
		bool dialogResponse = false;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			view = inflater.Inflate(Resource.Layout.DialogFragment, container, false);
			noButton = view.FindViewById<Button>(Resource.Id.noButton);
			yesButton = view.FindViewById<Button>(Resource.Id.yesButton);
			dialogTitle = view.FindViewById<TextView>(Resource.Id.dialogTitle);
			dialogMessage = view.FindViewById<TextView>(Resource.Id.message);
			

			noButton.Click += (object sender, EventArgs e) => {
				Dismiss();
			};

			yesButton.Click += (object sender, EventArgs e) => {
				Dismiss();
				((SettingsActivity)Activity).DialogResponse = true;
			};

			// Outside taps don't close it, so it ends only through the buttons or back.
			Dialog.SetCanceledOnTouchOutside(false);

			return view;
		}

		public override void OnDismiss(IDialogInterface dialog)
		{
			base.OnDismiss(dialog);

			((IDialogInterfaceOnDismissListener)Activity).OnDismiss(dialog);
		}

		/// <summary>
		/// Works only after OnCreateView has bound the text views, because before that they are
		/// null.
		/// </summary>
		public void SetText(string titleText, string messageText)
		{
			dialogTitle.Text = titleText;
			dialogMessage.Text = messageText;
		}
	}
}

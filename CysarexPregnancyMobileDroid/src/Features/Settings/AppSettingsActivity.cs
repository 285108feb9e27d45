/*
 * Shows the user's stored first name, last name and email with the weekly update switch, and
 * writes them all back whenever the screen pauses. OnCreate binds the views and fills them from
 * stored form responses, Configure and Deconfigure attach and detach the handlers, and both back
 * paths close the screen with the same slide animation. SaveData runs from OnPause, so leaving,
 * backgrounding or finishing the screen all save what the fields hold.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Settings
{
	[Activity(Label = "AppSettingsActivity", Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait,
		WindowSoftInputMode = SoftInput.AdjustPan)]
	public class AppSettingsActivity : BaseActivity
	{
		private Toolbar toolbar;
		private TextView mTitle;
		private ImageView backImg;
		private EditText firstName;
		private EditText lastName;
		private EditText emailAddress;
		private Switch weeklyNotifications;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.AppSettings);
			toolbar = FindViewById<Toolbar>(Resource.Id.appToolbar);
			mTitle = FindViewById<TextView>(Resource.Id.appToolbarTitle);
			backImg = FindViewById<ImageView>(Resource.Id.backImg);
			firstName = FindViewById<EditText>(Resource.Id.firstName);
			lastName = FindViewById<EditText>(Resource.Id.lastName);
			emailAddress = FindViewById<EditText>(Resource.Id.email);
			weeklyNotifications = FindViewById<Switch>(Resource.Id.weeklyUpdates);
			backImg.Visibility = ViewStates.Visible;

			// The action bar and title setup runs only when the layout has the toolbar, and the
			// custom title view stands in for the emptied built-in title.
			if (toolbar != null)
			{
				SetSupportActionBar(toolbar);
				SupportActionBar.SetDisplayHomeAsUpEnabled(false);
				SupportActionBar.SetHomeButtonEnabled(false);
				SupportActionBar.Title = "";
				mTitle.Text = "App Settings";
				mTitle.Typeface = FontHelper.OpenSansSemiBold(Assets);
			}

			// These keys are the same ones SaveData writes, so a value saved on pause shows up
			// here next time.
			firstName.Text = Mediator.Request(new GetFormResponseQuery("user-first-name"));
			lastName.Text = Mediator.Request(new GetFormResponseQuery("user-last-name"));
			emailAddress.Text = Mediator.Request(new GetFormResponseQuery("user-email"));
			// Only the off case is set, so when the setting is on the switch keeps the state the
			// layout gives it.
			if (!App.User.WeeklyNotifications)
			{
				weeklyNotifications.Checked = false;
			}
		}

		private System.EventHandler<Android.Widget.CompoundButton.CheckedChangeEventArgs> WeeklyNotificationsChecked()
		{
			return null;
		}

		protected override void Configure()
		{
			backImg.Click += BackClicked;
			weeklyNotifications.CheckedChange += WeeklyNotificationsChecked();
		}

		/// <summary>
		/// Removes exactly what Configure adds, so keep the two in step when adding handlers.
		/// </summary>
		protected override void Deconfigure()
		{
			backImg.Click -= BackClicked;
			weeklyNotifications.CheckedChange -= WeeklyNotificationsChecked();
		}

		private void BackClicked(object sender, System.EventArgs e)
		{
			Finish();
			// Called after Finish so the slide animation applies to this screen closing.
			OverridePendingTransition(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_slide_out_top);
		}

		public override void OnBackPressed()
		{
			Finish();
			OverridePendingTransition(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_slide_out_top);
		}

		private void SaveData()
		{
			Mediator.Execute(new SaveFormResponseCommand("user-email", emailAddress.Text));
			Mediator.Execute(new SaveFormResponseCommand("user-first-name", firstName.Text));
			Mediator.Execute(new SaveFormResponseCommand("user-last-name", lastName.Text));
			// Turning updates on clears any existing notification setup before configuring it
			// again, while turning them off only clears it.
			if (weeklyNotifications.Checked)
			{
				App.User.WeeklyNotifications = true;
				Mediator.Execute(new SaveFormResponseCommand("weekly-notifications", "true"));
				NotificationHelper.DeconfigureNotifications();
				NotificationHelper.ConfigureNotifications();
			}
			else
			{
				App.User.WeeklyNotifications = false;
				Mediator.Execute(new SaveFormResponseCommand("weekly-notifications", "false"));
				NotificationHelper.DeconfigureNotifications();
			}
		}

		protected override void OnPause()
		{
			// Saving here rather than on a button means every pause stores the fields, including
			// empty text.
			SaveData();
			base.OnPause();
		}
	}
}

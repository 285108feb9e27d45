/*
 * The settings list, opened from the main screen's settings image: app settings, pregnancy & baby,
 * terms of use, about, rating the app, resetting the app and exporting the tools' data to PDF. The
 * reset asks first in a TextDialogFragment; its yes sets DialogResponse, and when the dialog closes
 * (OnDismiss) the app is reset and starts over at the splash screen.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Plugin.Permissions.Abstractions;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Configuration;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Features.Splash;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Settings
{
    /// <summary>
    /// Screen of settings rows; the base class's Configure and Deconfigure hooks attach and detach
    /// the row handlers, and the dismiss-listener interface is how a closed reset dialog reports
    /// back here.
    /// </summary>
    [Activity(Label = "SettingsActivity", Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsActivity : BaseActivity, IDialogInterfaceOnDismissListener
    {
        /// <summary>
        /// Each tappable view mapped to its click handler, built once so the very same delegate
        /// instances are added in Configure and removed in Deconfigure; -= only detaches an
        /// identical delegate.
        /// </summary>
        private Dictionary<View, EventHandler> rows;

        /// <summary>
        /// Reset gate: cleared before the dialog opens and again before acting, so only a yes given
        /// in the current dialog can trigger a reset.
        /// </summary>
        public bool DialogResponse { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_settings);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.Title = "";
            var title = FindViewById<TextView>(Resource.Id.toolbar_title);
            title.Text = "Settings";
            title.Typeface = FontHelper.OpenSansSemiBold(Assets);

            // Must run after SetContentView so FindViewById can find the rows; a view missing from
            // the layout would give a null key, which Dictionary rejects with an
            // ArgumentNullException.
            rows = new Dictionary<View, EventHandler>
            {
                [FindViewById(Resource.Id.backImg)] = (sender, e) => OnBackPressed(),
                [FindViewById(Resource.Id.appSettings)] = (sender, e) => StartActivity(new Intent(this, typeof(AppSettingsActivity))),
                [FindViewById(Resource.Id.pregnancyAndBaby)] = (sender, e) => StartActivity(new Intent(this, typeof(PregnancyAndBabyActivity))),
                [FindViewById(Resource.Id.termsOfUse)] = (sender, e) => StartActivity(new Intent(this, typeof(TermsOfUseActivity))),
                [FindViewById(Resource.Id.aboutCysarex)] = (sender, e) => StartActivity(new Intent(this, typeof(AboutCysarexActivity))),
                [FindViewById(Resource.Id.rateTheApp)] = (sender, e) => AlertDialogFragment.NewInstance(new Bundle()).Show(FragmentManager, "rate"),
                [FindViewById(Resource.Id.resetApp)] = HandleResetClicked,
                [FindViewById(Resource.Id.exportDataToPDF)] = HandleExportClicked,
            };
        }

        /// <summary>
        /// Paired with Deconfigure: running it twice without a Deconfigure between would attach
        /// each handler twice, so one tap would open two screens.
        /// </summary>
        protected override void Configure()
        {
            foreach (var row in rows)
            {
                row.Key.Click += row.Value;
            }
        }

        protected override void Deconfigure()
        {
            foreach (var row in rows)
            {
                row.Key.Click -= row.Value;
            }
        }

        /// <summary>
        /// Every dismissal lands here, cancel included, so the flag decides. The flag is reset
        /// first, then the app data is reset, the splash is started, and FinishAffinity closes this
        /// activity and those below it in the task so Back cannot return to screens built on the
        /// deleted data.
        /// </summary>
        public void OnDismiss(IDialogInterface dialog)
        {
            if (!DialogResponse)
            {
                return;
            }

            DialogResponse = false;
            Execute(new ResetAppCommand());
            StartActivity(new Intent(this, typeof(SplashActivity)));
            FinishAffinity();
        }

        /// <summary>
        /// The flag is cleared first so a yes from an earlier dialog cannot carry over. Show only
        /// queues a fragment transaction; ExecutePendingTransactions runs it now, so the dialog is
        /// attached before SetText fills in its title and message.
        /// </summary>
        private void HandleResetClicked(object sender, EventArgs e)
        {
            DialogResponse = false;
            var dialog = TextDialogFragment.NewInstance(new Bundle());
            dialog.Show(FragmentManager, "reset");
            FragmentManager.ExecutePendingTransactions();
            dialog.SetText("Reset App", "This deletes everything you have entered. Do you want to start over?");
        }

        /// <summary>
        /// Runs as an async void event handler: without Storage permission it shows an error and
        /// stops. Otherwise the progress view stays up while the export command is awaited and is
        /// dismissed once it completes.
        /// </summary>
        private async void HandleExportClicked(object sender, EventArgs e)
        {
            if (!await PermissionHelper.Check(Permission.Storage))
            {
                new AlertView().ShowError("This tool requires Storage permission.", "OK");
                return;
            }

            var progress = ProgressView.ShowLoading(this, "Exporting data to PDF...");
            await Mediator.ExecuteAsync(new ExportAllToolsCommand());
            progress.Dismiss();
        }
    }
}

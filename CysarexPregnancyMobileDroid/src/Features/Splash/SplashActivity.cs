/*
 * Launcher screen that shows a title-less splash layout, starts a configuration sync, and waits
 * for a SectionsUpdatedMessage before deciding where to go. It then loads the user's info and
 * opens the main screen if a due date is set, or onboarding if not. Because the activity is
 * declared NoHistory, it leaves the back stack once the next screen starts, so Back does not
 * return to it.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Envoc.Core.Common.Mediator;
using Envoc.Core.Common.Commands;
using Cysarex.Pregnancy.Mobile.Core.Features.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Features.Onboarding;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Splash
{
    [Activity(Label = "Woman's Pregnancy", MainLauncher = true, Icon = "@mipmap/ic_launcher", RoundIcon = "@mipmap/ic_round_launcher", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, Theme = "@style/MyTheme.Splash")]
    public class SplashActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Android only accepts window features before content is set, so this must stay ahead
            // of SetContentView.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.splash_activity);
        }

        protected override async void Configure()
        {
            // The subscription is made before the sync runs, so a SectionsUpdatedMessage published
            // while the sync is still running is not missed.
            Subscribe<SectionsUpdatedMessage>(SectionsUpdated);
            await Mediator.ExecuteAsync(new SyncAppConfigurationCommand());
        }

        protected override void Deconfigure()
        {
            base.Deconfigure();
        }

        private void SectionsUpdated(SectionsUpdatedMessage message)
        {
            Mediator.ExecuteAsync(new ConfigureUserInfoCommand(), (result) =>
            {
                // The choice is made inside the callback, after ConfigureUserInfoCommand
                // completes, so App.User reflects the loaded info. A null due date means
                // onboarding has not been finished.
                if (App.User.DueDate.HasValue)
                {
                    StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
                }
                else
                {
                    StartActivity(new Intent(Android.App.Application.Context, typeof(Onboarding.OnboardingActivity)));
                }
            });
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        void Startup()
        {
            StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
        }
    }
}

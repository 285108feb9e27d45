/*
 * The app's hub: a toolbar with the screen title and the settings image, a content frame and the
 * bottom navigation of the five tabs. Onboarding hands its answers over in the "UserSettings" extra,
 * which is stored on creation. While in front it shows whatever the rest of the app asks for through
 * the messenger: tool and section screens (put on the back stack), week changes and refreshes; as long
 * as it lives, notification changes and downloaded PDFs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Widget;
using Envoc.Core.Common.PubSub;
using Newtonsoft.Json;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;
using Cysarex.Pregnancy.Mobile.Droid.Features.Contents;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Features.Onboarding;
using Cysarex.Pregnancy.Mobile.Droid.Features.Sections;
using Cysarex.Pregnancy.Mobile.Droid.Features.Settings;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PhotoAlbum;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Mobile.Droid.Messages;
using Cysarex.Pregnancy.Shared.Properties;
using Cysarex.Pregnancy.Shared.Sections;
using Fragment = Android.Support.V4.App.Fragment;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Cysarex.Pregnancy.Mobile.Droid.Configuration
{
    [Activity(Label = "Woman's Pregnancy", Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : BaseActivity
    {
        private TextView toolbarTitle;
        private ImageView settingsImg;
        private BottomNavigationView bottomNavigation;
        /// <summary>
        /// Subscriptions made by Keep; unlike those of On they stay until OnDestroy removes them,
        /// so they still fire while the settings screens cover this one.
        /// </summary>
        private readonly List<ISubscription> lifetimeSubscriptions = new List<ISubscription>();
        // The title each screen left on the back stack had, shown again when back returns to it.
        private readonly Dictionary<Fragment, string> titles = new Dictionary<Fragment, string>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            // The toolbar's own title is blanked; titles are shown in toolbarTitle through
            // ChangeTitle instead.
            SupportActionBar.Title = "";
            toolbarTitle = FindViewById<TextView>(Resource.Id.toolbar_title);
            toolbarTitle.Typeface = FontHelper.OpenSansSemiBold(Assets);
            settingsImg = FindViewById<ImageView>(Resource.Id.settingsImg);
            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottom_navigation);

            // Runs before the first tab is built, so the week by week screen reads App.User.Weeks
            // only after ConfigureUserInfoCommand has run on the onboarding answers.
            SaveUserSettings();
            // weekByWeek has no case of its own in ShowTab and is handled by the default branch,
            // which leaves the toolbar title as it is.
            ShowTab(Resource.Id.weekByWeek);

            // The settings screens change the user's info, reset the app and export the tools while this one is paused under them.
            Keep<NotificationsChangedMessage>(message =>
            {
                // Tears the notification setup down before building it again, so it follows the
                // changed settings.
                NotificationHelper.DeconfigureNotifications();
                NotificationHelper.ConfigureNotifications();
            });
            Keep<PdfDownloadedMessage>(OpenPdf);
        }

        protected override void OnDestroy()
        {
            // Removes every Keep subscription before the activity goes, so the messenger no longer
            // calls into it.
            lifetimeSubscriptions.ForEach(App.Resolve<IMessenger>().Unsubscribe);
            base.OnDestroy();
        }

        protected override void Configure()
        {
            settingsImg.Click += HandleSettingsClicked;
            bottomNavigation.NavigationItemSelected += HandleNavigationItemSelected;

            // ShowContent puts the given screen on the back stack, saving the current title first.
            On<SwitchTabContentFragmentMesssage>(message => ShowContent(message.Fragment));
            On<ShowStaticSectionMessage>(message => App.Resolve<IStaticSectionProvider>().Initiate(message.SectionName));
            On<ShowSectionContentsMessage>(ShowSectionContents);
            // Acts only when the week by week screen is in front; for any other screen the cast
            // gives null and the message is dropped.
            On<SwitchWeekByWeekMessage>(message => (CurrentFragment() as WeekByWeekSectionFragment)?.PopulateWeekData(message.Week));
            On<CurrentWeekChangedMessage>(message => RefreshContent());
            On<ReloadContentsMessage>(message => RefreshContent());
            // Selects the history tab of the tabbed screen in front, if there is one, then asks
            // the log filter to refresh its content.
            On<NavigationToFeedingHistoryMessage>(message =>
            {
                (CurrentFragment() as TopTabBarFragment)?.SetSelectedTab("View History");
                App.Resolve<Envoc.Core.Common.PubSub.IMessenger>().Publish(new RefreshLogFilterContentMessage());
            });
        }

        protected override void Deconfigure()
        {
            settingsImg.Click -= HandleSettingsClicked;
            bottomNavigation.NavigationItemSelected -= HandleNavigationItemSelected;
        }

        public override void OnBackPressed()
        {
            // When the back stack has entries the base call pops it immediately, so
            // CurrentFragment below is already the screen being returned to; a screen with a saved
            // title gets it back, any other keeps the current one.
            base.OnBackPressed();
            var fragment = CurrentFragment();
            if (fragment != null && titles.TryGetValue(fragment, out var title))
            {
                ChangeTitle(title);
            }
        }

        public void ChangeTitle(string title)
        {
            toolbarTitle.Text = title;
        }

        public string CurrentFragmentType()
        {
            // Gives the class name of the screen in the content frame, or an empty string when the
            // frame is empty.
            return CurrentFragment()?.GetType().Name ?? string.Empty;
        }

        /// <summary>
        /// Takes the photo details and edit screens that are left on the back stack off it.
        /// </summary>
        public void PopExtraFragments()
        {
            // Pops while a photo edit or details screen is in front; stops at the first other
            // screen or when nothing is left, since PopBackStackImmediate then returns false.
            while ((CurrentFragment() is PhotoEditFragment || CurrentFragment() is PhotoDetailsFragment)
                && SupportFragmentManager.PopBackStackImmediate())
            {
            }
        }

        private Fragment CurrentFragment()
        {
            return SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
        }

        // Messages may come from the mediator's worker threads; the handlers run on the UI thread.
        private void On<T>(Action<T> action)
        {
            Subscribe<T>(message => RunOnUiThread(() => action(message)));
        }

        private void Keep<T>(Action<T> action)
        {
            // Subscribes straight through the messenger with this activity as owner and records
            // the subscription for OnDestroy; handlers run on the UI thread as with On.
            lifetimeSubscriptions.Add(App.Resolve<IMessenger>().Subscribe<T>(this, message => RunOnUiThread(() => action(message))));
        }

        private void SaveUserSettings()
        {
            var extra = Intent.GetStringExtra("UserSettings");
            // Without the extra there are no onboarding answers to save.
            if (extra == null)
            {
                return;
            }

            // AboutBabyActivity has stored the due date and switched the weekly notifications on.
            var userSettings = JsonConvert.DeserializeObject<UserSettings>(extra);
            Execute(new SaveFormResponseCommand("user-first-name", userSettings.FirstName));
            Execute(new SaveFormResponseCommand("user-last-name", userSettings.LastName));
            Execute(new SaveFormResponseCommand("number-of-babies", userSettings.BabyAmount.ToString()));
            // The weekly notifications setting comes from App.User, not from the extra.
            Execute(new SaveFormResponseCommand("weekly-notifications", App.User.WeeklyNotifications.ToString()));
            // Runs after all four responses are saved, so it sees every one of them.
            Execute(new ConfigureUserInfoCommand());
        }

        private void ShowTab(int itemId)
        {
            // Empties the whole back stack; PopBackStackImmediate returns false once nothing is
            // left. The saved titles belonged to the popped screens, so they are cleared too.
            while (SupportFragmentManager.PopBackStackImmediate())
            {
            }
            titles.Clear();

            Fragment fragment;
            switch (itemId)
            {
                // The section type string doubles as the toolbar title.
                case Resource.Id.educationResources:
                    fragment = CreateSectionsFragment(SectionType.Education);
                    ChangeTitle(SectionType.Education);
                    break;
                case Resource.Id.laborBirth:
                    fragment = CreateSectionsFragment(SectionType.Labor);
                    ChangeTitle(SectionType.Labor);
                    break;
                case Resource.Id.afterBaby:
                    fragment = CreateSectionsFragment(SectionType.AfterBaby);
                    ChangeTitle(SectionType.AfterBaby);
                    break;
                case Resource.Id.tools:
                    // The tools tab is one tabbed screen holding a tile menu for each tool section
                    // type.
                    var toolsFragment = App.Resolve<TopTabBarFragment>();
                    toolsFragment.AddTab("Pregnancy", CreateSectionsFragment(SectionType.PregnancyTools));
                    toolsFragment.AddTab("Labor", CreateSectionsFragment(SectionType.LaborTools));
                    toolsFragment.AddTab("Baby", CreateSectionsFragment(SectionType.BabyTools));
                    fragment = toolsFragment;
                    ChangeTitle("Tools");
                    break;
                default:
                    var weekByWeekFragment = App.Resolve<WeekByWeekSectionFragment>();
                    weekByWeekFragment.Initialize(App.Resolve<ContentInputHandler>(), App.User.Weeks);
                    fragment = weekByWeekFragment;
                    break;
            }

            // Replaced without AddToBackStack, so a tab's first screen is the bottom of the stack
            // and back from it is left to the base activity.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, fragment).Commit();
        }

        private Fragment CreateSectionsFragment(string sectionType)
        {
            var fragment = App.Resolve<SectionsTileMenuFragment>();
            fragment.Initialize(sectionType);
            return fragment;
        }

        private void ShowContent(Fragment fragment)
        {
            var current = CurrentFragment();
            if (current != null)
            {
                // The title is stored under the screen being covered before the new one is shown;
                // OnBackPressed brings it back when that screen returns.
                titles[current] = toolbarTitle.Text;
            }

            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.content_frame, fragment)
                .AddToBackStack(null)
                .Commit();
        }

        private void ShowSectionContents(ShowSectionContentsMessage message)
        {
            var inputHandler = App.Resolve<ContentInputHandler>();

            // Sections with answers to give can be exported; so can the journal and the prenatal visits as a whole.
            var exportable = message.Contents.Any(x => x.Properties is InputProperties)
                || message.SectionKey == "tools-pregnancy-journal" || message.SectionKey == "prenatal-visits";

            // The cast gives both branches of the conditional the common type Fragment.
            ShowContent(exportable
                ? (Fragment)ContentsFragmentFactory.CreateWithExport(message.SectionKey, message.Contents, inputHandler, message.SectionName)
                : ContentsFragmentFactory.Create(message.Contents, inputHandler, message.SectionName));
            // Must follow ShowContent: called earlier, the new title would be saved as the covered
            // screen's.
            ChangeTitle(message.SectionName);
        }

        private void RefreshContent()
        {
            var fragment = CurrentFragment();
            if (fragment == null)
            {
                return;
            }

            (fragment as WeekByWeekSectionFragment)?.Refresh();
            // Detaching and attaching the fragment in one transaction rebuilds its view, so
            // whatever screen is in front redraws from current data; the week by week screen also
            // reloads its own data first.
            SupportFragmentManager.BeginTransaction().Detach(fragment).Attach(fragment).Commit();
        }

        private void OpenPdf(PdfDownloadedMessage message)
        {
            // The message's path is resolved against the public file storage, then offered to any
            // app that views PDFs, with read permission granted on the file's URI.
            var path = App.Resolve<IPublicFileStorageService>().GetFullPath(message.Path);
            var intent = new Intent(Intent.ActionView);
            intent.SetDataAndType(Android.Net.Uri.Parse("file://" + path), "application/pdf");
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            StartActivity(Intent.CreateChooser(intent, "Open PDF"));
        }

        private void HandleSettingsClicked(object sender, EventArgs e)
        {
            StartActivity(new Intent(this, typeof(SettingsActivity)));
        }

        private void HandleNavigationItemSelected(object sender, BottomNavigationView.NavigationItemSelectedEventArgs e)
        {
            // Every selection rebuilds the chosen tab from scratch through ShowTab, dropping the
            // back stack.
            ShowTab(e.Item.ItemId);
        }
    }
}

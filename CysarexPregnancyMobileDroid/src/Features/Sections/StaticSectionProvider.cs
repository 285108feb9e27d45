/*
 * Maps section names picked in the app's navigation to handlers that build the screen for that
 * section and publish it as the new tab content. The constructor fills a name-to-handler
 * dictionary. Initiate looks a name up and runs its handler, or logs the name and shows a "coming
 * soon" alert when no handler is registered. Most handlers resolve fragments from App, sometimes
 * wrap them in a tab bar, and then pass them to helpers. Those helpers first ask the mediator
 * whether the data is empty and, if so, put an empty-state screen in front of the tool. Every
 * shown path ends by publishing a SwitchTabContentFragmentMesssage through the messenger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Envoc.Core.Common.Data;
using Envoc.Core.Common.PubSub;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Nav;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.ApprovedMedication;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Exercise;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.FavoriteNames;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborPositions;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborStages;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Lifestyle;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhoneNumbers;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhotoAlbum;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalTests;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Vaccines;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.ApprovedMedication;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PhotoAlbum;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PrenatalVisit;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PumpTracker;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.Vaccines;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.LaborPositions;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.LaborStages;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.UpcomingClasses;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Sections
{
    /// <summary>
    /// Keeps no state besides the injected services and the handler dictionary. Each handler
    /// resolves its fragments from App when it runs rather than holding them in fields.
    /// </summary>
    public class StaticSectionProvider : IStaticSectionProvider
    {
        private readonly IMessenger messenger;
        private readonly IAsyncMediator mediator;
        private readonly IDialogView dialogView;
        /// <summary>
        /// Keyed by the exact display name, compared with the default case-sensitive string
        /// comparer. Each handler receives the same name it was registered under, which lets one
        /// handler serve many keys.
        /// </summary>
        private readonly Dictionary<string, Action<string>> actionLookup;

        /// <summary>
        /// All built-in sections are registered here. A name missing from this list reaches the
        /// "coming soon" branch of Initiate unless Register is called for it later.
        /// </summary>
        public StaticSectionProvider(IMessenger messenger, IAsyncMediator mediator, IDialogView dialogView)
        {
            this.messenger = messenger;
            this.mediator = mediator;
            this.dialogView = dialogView;

            this.actionLookup = new Dictionary<string, Action<string>>();

            // Register uses Dictionary.Add, so registering the same name twice throws
            // ArgumentException; every name in this list must stay unique.
            this.Register("Approved Medications", this.HandleApprovedMedications);
            this.Register("Contraction Timer", this.HandleContractionTimer);
            this.Register("Diaper Log", this.HandleDiaperLog);
            this.Register("Exercise Log", this.HandleExerciseLog);
            this.Register("Favorite Names for Baby", this.HandleFavoriteNamesForBaby);
            this.Register("Feeding Log", this.HandleFeedingLog);
            this.Register("Kick Counter", this.HandleKickCounter);
            this.Register("Labor Positions", this.HandleLaborPositions);
            this.Register("Labor Stages", this.HandleLaborStages);
            this.Register("Healthy Lifestyle Changes", this.HandleHealthyLifestyleChanges);
            this.Register("Important Phone Numbers", this.HandleImportantPhoneNumbers);
            this.Register("Prenatal Test Log", this.HandlePrenatalTestLog);
            this.Register("Breast Pumping Log", this.HandlePumpTracker);
            this.Register("Family Vaccines", this.HandleFamilyVaccines);
            this.Register("Weight Tracker", this.HandleWeightTracker);
            this.Register("Bump Photos", this.HandleBumpPhotos);
            this.Register("Ultrasound Photos", this.HandleUltrasoundPhotos);
            this.Register("Upcoming Classes", this.HandleUpcomingClasses);

            // All fifteen worksheet names share HandlePrenatalVisit, which derives the title and
            // start week from the name itself. The wording of these keys must therefore match the
            // prefixes that handler strips.
            this.Register("My First Prenatal Visit", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Weeks 8-11", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Weeks 12-15", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Weeks 16-19", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Weeks 20-23", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Weeks 24-27", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Weeks 28-29", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Weeks 30-31", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Weeks 32-33", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Weeks 34-35", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Week 36", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Week 37", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Week 38", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Week 39", this.HandlePrenatalVisit);
            this.Register("Prenatal Visit Worksheet for Week 40", this.HandlePrenatalVisit);
        }

        /// <summary>
        /// Builds two tabs, a doctor's note and an editable medication list, and sends them through
        /// the empty-state check.
        /// </summary>
        private void HandleApprovedMedications(string sectionName)
        {
            var topTabBarFragment = App.Resolve<TopTabBarFragment>();
            var medicationListFragment = App.Resolve<SimpleLogCrudFragment<Medication>>();

            medicationListFragment.Initialize("Add Medication");

            topTabBarFragment.AddTab("Doctor's Note", App.Resolve<DoctorsNoteFragment>());
            topTabBarFragment.AddTab("List of Medications", medicationListFragment);

            // The item check covers Medication alone. An empty medication list therefore routes to
            // the empty-state screen even though the doctor's note tab lists no items.
            this.ShowFragmentWithEmptyState<Medication>(sectionName, topTabBarFragment);
        }

        private void HandleContractionTimer(string sectionName)
        {
            var contractionTimerFragment = App.Resolve<ContractionTimerFragment>();

            this.ShowFragmentWithEmptyState<ContractionSession>(sectionName, contractionTimerFragment);
        }

        private void HandleDiaperLog(string sectionName)
        {
            var topTabBarFragment = App.Resolve<TopTabBarFragment>();

            topTabBarFragment.AddTab("Add Diaper Change", App.Resolve<DiaperLogFragment>());
            var formResult = this.mediator.Request(new GetFormResponseQuery("number-of-babies", false));
            var numberOfBabies = Convert.ToInt32(formResult);

            // The history tab is chosen from App.User.NumberOfBabies. More than one baby gets the
            // filtering log view, otherwise the plain log is used; for example, NumberOfBabies 2
            // yields LogFilterFragment<DiaperChange>, and 1 yields LogFragment<DiaperChange>.
            if (App.User.NumberOfBabies > 1)
                topTabBarFragment.AddTab($"View History", App.Resolve<LogFilterFragment<DiaperChange>>());
            else
                topTabBarFragment.AddTab($"View History", App.Resolve<LogFragment<DiaperChange>>());

            this.ShowFragmentWithEmptyState<DiaperChange>(sectionName, topTabBarFragment);
        }

        private void HandleExerciseLog(string sectionName)
        {
            var exerciseSessionFragment = App.Resolve<SimpleLogCrudFragment<ExerciseSession>>();

            exerciseSessionFragment.Initialize("Add Exercise Log");

            this.ShowFragmentWithEmptyState<ExerciseSession>(sectionName, exerciseSessionFragment);
        }

        private void HandleFavoriteNamesForBaby(string sectionName)
        {
            var crudFragment = App.Resolve<SimpleLogCrudFragment<FavoriteName>>();

            crudFragment.Initialize("Add Name");

            this.ShowFragmentWithEmptyState<FavoriteName>(sectionName, crudFragment);
        }

        private void HandleFeedingLog(string sectionName)
        {
            var topTabBarFragment = App.Resolve<TopTabBarFragment>();

            topTabBarFragment.AddTab("Add Feeding Log", App.Resolve<FeedingLogFragment>());

            var formResult = this.mediator.Request(new GetFormResponseQuery("number-of-babies", false));
            var numberOfBabies = Convert.ToInt32(formResult);

            // Same baby-count rule as the diaper log, applied to FeedingSession history.
            if (App.User.NumberOfBabies > 1)
                topTabBarFragment.AddTab("View History", App.Resolve<LogFilterFragment<FeedingSession>>());
            else
                topTabBarFragment.AddTab("View History", App.Resolve<LogFragment<FeedingSession>>());

            this.ShowFragmentWithEmptyState<FeedingSession>(sectionName, topTabBarFragment);
        }

        /// <summary>
        /// The kick counter always gets two tabs, and the empty-state check is made on
        /// KickCounterSession items.
        /// </summary>
        private void HandleKickCounter(string sectionName)
        {
            var topTabBarFragment = App.Resolve<TopTabBarFragment>();

            topTabBarFragment.AddTab("New Session", App.Resolve<KickCounterFragment>());

            topTabBarFragment.AddTab("History", App.Resolve<LogFragment<KickCounterSession>>());

            this.ShowFragmentWithEmptyState<KickCounterSession>(sectionName, topTabBarFragment);
        }

        private void HandleLaborPositions(string sectionName)
        {
            var fragment = App.Resolve<LaborPositionFragment>();

            // Labor positions use ShowEmptyStateFragment, which shows the empty-state screen every
            // time without querying for items. The position fragment is passed as its redirect
            // target.
            this.ShowEmptyStateFragment<LaborPosition>(sectionName, fragment);
        }

        private void HandleLaborStages(string sectionName)
        {
            var fragment = App.Resolve<LaborStageFragment>();

            // Publishes directly, skipping both the empty-state check and the
            // SwitchTabContentFragment helper.
            this.messenger.Publish(new SwitchTabContentFragmentMesssage(fragment));
        }

        private void HandleHealthyLifestyleChanges(string sectionName)
        {
            var lifestyleChangesFragment = App.Resolve<SimpleLogCrudFragment<LifestyleChange>>();

            lifestyleChangesFragment.Initialize("Add Healthy Lifestyle Change");

            this.ShowFragmentWithEmptyState<LifestyleChange>(sectionName, lifestyleChangesFragment);
        }

        private void HandleImportantPhoneNumbers(string sectionName)
        {
            var phoneNumberListFragment = App.Resolve<SimpleLogCrudFragment<PhoneNumber>>();

            phoneNumberListFragment.Initialize("Add Important Phone Number");

            // Goes straight to the list with no empty-state check, so an empty phone number list
            // opens the list itself.
            this.SwitchTabContentFragment(sectionName, phoneNumberListFragment);
        }

        private void HandlePrenatalTestLog(string sectionName)
        {
            var crudFragment = App.Resolve<SimpleLogCrudFragment<PrenatalTest>>();

            crudFragment.Initialize("Add Prenatal Test");

            this.ShowFragmentWithEmptyState<PrenatalTest>(sectionName, crudFragment);
        }

        private void HandlePumpTracker(string sectionName)
        {
            var topTabBarFragment = App.Resolve<TopTabBarFragment>();

            topTabBarFragment.AddTab("Add Pumping Session", App.Resolve<PumpTrackerFragment>());

            topTabBarFragment.AddTab("View History", App.Resolve<LogFragment<PumpTrackerSession>>());

            this.ShowFragmentWithEmptyState<PumpTrackerSession>(sectionName, topTabBarFragment);
        }

        private void HandleFamilyVaccines(string sectionName)
        {
            var fragment = App.Resolve<VaccineLogFragment>();

            // VaccineLogFragment is initialized with add text like the simple log fragments and is
            // still gated on Vaccine items.
            fragment.Initialize("Add Family Vaccine");

            this.ShowFragmentWithEmptyState<Vaccine>(sectionName, fragment);
        }

        private void HandleWeightTracker(string sectionName)
        {
            var fragment = App.Resolve<WeightTrackerFragment>();

            this.ShowFragmentWithEmptyState<WeightLog>(sectionName, fragment);
        }

        /// <summary>
        /// Both photo sections share PhotoAlbumViewFragment and differ only in album name and
        /// empty-state object. The album name both initializes the view and filters the photos
        /// checked for emptiness, so the two uses must match.
        /// </summary>
        private void HandleBumpPhotos(string sectionName)
        {
            var albumName = "Bump Photos";
            var emptyState = new BumpPhotoEmptyState();

            var fragment = App.Resolve<PhotoAlbumViewFragment>();
            fragment.Initialize(albumName);

            this.ShowPhotoEmptyStateFragment(sectionName, albumName, emptyState, fragment);
        }

        private void HandleUltrasoundPhotos(string sectionName)
        {
            var albumName = "Ultrasound Photos";
            var emptyState = new UltrasoundPhotoEmptyState();

            var fragment = App.Resolve<PhotoAlbumViewFragment>();
            fragment.Initialize(albumName);

            this.ShowPhotoEmptyStateFragment(sectionName, albumName, emptyState, fragment);
        }

        private void HandleUpcomingClasses(string sectionName)
        {
            var upcomingClassesFragment = App.Resolve<UpcomingClassesFragment>();

            // Upcoming classes skip the empty-state check and show the fragment directly.
            this.SwitchTabContentFragment(sectionName, upcomingClassesFragment);
        }

        private void HandlePrenatalVisit(string sectionName)
        {
            var toolFragment = App.Resolve<PrenatalVisitsFragment>();
            // For "Prenatal Visit Worksheet for Weeks 8-11" the title becomes "Weeks 8-11". For
            // "My First Prenatal Visit" the prefix is absent, so the title is the full name.
            var title = sectionName.Replace("Prenatal Visit Worksheet for ", string.Empty);
            toolFragment.Initialize(title);

            var startWeek = string.Empty;
            // The "Weeks" test must come first because "Week" is a prefix of "Weeks". Stripping
            // only "Prenatal Visit Worksheet for Week" from a plural name would leave "s 8-11",
            // and its first part "s 8" would fail to parse.
            if (sectionName.Contains("Weeks"))
                startWeek = sectionName.Replace("Prenatal Visit Worksheet for Weeks", string.Empty);
            else
                startWeek = sectionName.Replace("Prenatal Visit Worksheet for Week", string.Empty);

            // The text before the first hyphen is parsed. " 8-11" gives " 8", which int.TryParse
            // accepts despite the leading space, so the start week is 8; " 36" gives 36. For "My
            // First Prenatal Visit" nothing is stripped, parsing fails and SetStartWeek is not
            // called.
            if (int.TryParse(startWeek.Split('-')[0], out var expectedStartWeek))
                toolFragment.SetStartWeek(expectedStartWeek);

            this.SwitchTabContentFragment(title, toolFragment);
        }

        /// <summary>
        /// Public so other code can add sections after construction. Replacing an existing section
        /// needs Deregister first, because Add throws on a name that is already present.
        /// </summary>
        public void Register(string sectionName, Action<string> sectionAction)
        {
            this.actionLookup.Add(sectionName, sectionAction);
        }

        /// <summary>
        /// Removing an unregistered name does nothing, because Dictionary.Remove returns false
        /// instead of throwing. After removal, Initiate treats the name as coming soon.
        /// </summary>
        public void Deregister(string sectionName)
        {
            this.actionLookup.Remove(sectionName);
        }

        /// <summary>
        /// A null name throws ArgumentNullException from ContainsKey before any handler or alert
        /// runs.
        /// </summary>
        public void Initiate(string sectionName)
        {
            if (this.actionLookup.ContainsKey(sectionName))
            { 
                this.actionLookup[sectionName].Invoke(sectionName);
            }
            else
            {
                // Unknown names are not treated as errors. They are logged, and the user sees an
                // alert with an empty title saying the section is coming soon.
                App.Logger.Log($"No action registered for the section {sectionName}.");

                this.dialogView.ShowAlert(string.Empty, $"{sectionName} coming soon!");
            }
        }

        /// <summary>
        /// The type argument selects both the data that is checked and the IEmptyState&lt;T&gt;
        /// that is resolved, so it must be the entity the tool lists.
        /// </summary>
        private void ShowFragmentWithEmptyState<T>(string sectionName, Android.Support.V4.App.Fragment toolFragment) 
            where T : class, IIdentifiable, new()
        {
            // The request returns a bool synchronously. When it is true, the tool is shown
            // directly and no empty-state object is resolved.
            var hasAnyItems = this.mediator.Request(new HasAnyItemsQuery<T>());

            if (hasAnyItems)
            {
                this.SwitchTabContentFragment(sectionName, toolFragment);

                return;
            }

            var emptyState = App.Resolve<IEmptyState<T>>();
            // ShowModal selects the wrapper: true uses AddItemEmptyStateFragment<T>, false the
            // generic EmptyStateFragment. Either one is initialized with the empty state and the
            // real tool fragment.
            var fragment = emptyState.ShowModal ? App.Resolve<AddItemEmptyStateFragment<T>>() : App.Resolve<EmptyStateFragment>();

            fragment.Initialize(emptyState, toolFragment);

            this.SwitchTabContentFragment(sectionName, fragment);            
        }

        /// <summary>
        /// Every path that shows a section either ends here or publishes the same message. The
        /// messenger's subscribers perform the actual fragment swap.
        /// </summary>
        private void SwitchTabContentFragment(string title, Android.Support.V4.App.Fragment fragment)
        {
            messenger.Publish(new SwitchTabContentFragmentMesssage(fragment));
        }

        private void ShowPhotoEmptyStateFragment(string sectionName, string albumName, IPhotoEmptyState emptyState, Android.Support.V4.App.Fragment toolFragment)
        {
            // Loads every photo, then filters in memory by an exact, case-sensitive album-name
            // match. The emptiness check therefore reads the photos of all albums.
            var photos = mediator.Request(new GetItemsQuery<PhotoAlbumPhoto>()).Where(x => x.AlbumName == albumName);

            if (photos.Any())
            {
                this.SwitchTabContentFragment(sectionName, toolFragment);

                return;
            }

            // With no photos in this album, EmptyPhotoAlbumStateFragment is shown. It is given the
            // album name along with the empty state and the tool fragment.
            var fragment = App.Resolve<EmptyPhotoAlbumStateFragment>();
            fragment.Initialize(emptyState, toolFragment, albumName);

            this.SwitchTabContentFragment(sectionName, fragment);
        }

        /// <summary>
        /// Unlike ShowFragmentWithEmptyState, T is unconstrained and no item query is made. The
        /// empty-state screen is always shown, and ShowModal is not consulted.
        /// </summary>
        private void ShowEmptyStateFragment<T>(string sectionName, Android.Support.V4.App.Fragment redirectFragment)
        {
            var emptyState = App.Resolve<IEmptyState<T>>();
            var fragment = App.Resolve<EmptyStateFragment>();

            fragment.Initialize(emptyState, redirectFragment);

            this.SwitchTabContentFragment(sectionName, fragment);
        }
    }
}

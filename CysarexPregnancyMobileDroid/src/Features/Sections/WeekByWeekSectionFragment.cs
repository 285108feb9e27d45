/*
 * Shows one pregnancy week: a header of labels and a trimester bar, a pager of up to three week
 * images or a single after-birth photo, optional Delivered and baby-gender buttons, and a column
 * of content cards. Initialize or Refresh must run first, because they set the week and pick the
 * image names that OnCreateView builds its adapter from. Configure loads the user's week, fills
 * the labels through mediator queries it does not await, and awaits the section query whose
 * callback rebuilds the cards. Previous/next taps publish a week-switch message and rebuild the
 * images and buttons locally. Button handlers are added in ConfigureDynamicButtons and removed in
 * DeconfigureDynamicButtons, and each add is preceded by a matching removal: on resume/pause and
 * around week changes.
 */
using AutoMapper;
using Envoc.Core.Common.Queries;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek;
using Cysarex.Pregnancy.Mobile.Droid.Controls;
using Cysarex.Pregnancy.Mobile.Droid.Extensions;
using Cysarex.Pregnancy.Mobile.Droid.Features.Contents;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Features.Settings;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PhotoAlbum;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Mobile.Droid.Messages;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Properties;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Sections
{
    /// <summary>
    /// The ChildFragments list from the base class holds the content cards this fragment has added,
    /// so they can be removed before a reload.
    /// </summary>
    public class WeekByWeekSectionFragment : CollectionFragment<ContentsFragment>
    {
        /// <summary>
        /// Set by Initialize, Refresh, Configure and PopulateWeekData; the navigation handlers
        /// compute the neighbouring week from it.
        /// </summary>
        private int currentWeek = 0;
        /// <summary>
        /// Derived from currentWeek each time that changes; it chooses between the after-baby photo
        /// and the image pager, and whether the photo click is subscribed.
        /// </summary>
        private bool babyIsBorn = false;

        private ContentInputHandler contentInputHandler;
        
        private LinearLayout weekByWeekHeader;
        private LinearLayout weekByWeekSubHeader;
        private LinearLayout layoutButtonContainer;
        private LinearLayout layoutPhoto;
        private ScrollView scrollView;
        
        private Button btnPreviousWeek;
        private Button btnNextWeek;
        private PrimaryButton btnSetGender;
        private PrimaryButton btnDelivered;

        private TextView lblTitle;
        private TextView lblSubtitle;
        private TextView lblDuration;
        private TextView lblRemaining;
        private TextView lblTrimester;

        private ImageViewPager viewPager;
        private ImagePagerAdapter imageAdapter;
        private TrimesterLine trimesterLine;
        private AfterBabyPhoto babyPhoto;
        /// <summary>
        /// Loaded only in ConfigureAfterBabyPhoto, so it reflects the last time that ran; null
        /// means the "after-baby" album had no photo, which HandlePhotoClicked turns into the
        /// add-photo dialog.
        /// </summary>
        private PhotoAlbumPhoto afterBabyPhoto;
        private TabLayout tabLayout;
        /// <summary>
        /// Null until Initialize or Refresh runs; GetImageNames replaces the whole list rather than
        /// editing it.
        /// </summary>
        private List<string> imageNames;
        
        public void Initialize(ContentInputHandler contentInputHandler, int week)
        {
            this.contentInputHandler = contentInputHandler;
            currentWeek = week;
            babyIsBorn = WeekByWeekHelper.BabyIsBorn(currentWeek);

            GetImageNames();
        }

        /// <summary>
        /// Same as Initialize except the week comes from the user's stored weeks and the existing
        /// input handler is kept.
        /// </summary>
        public void Refresh()
        {
            currentWeek = App.User.Weeks;
            babyIsBorn = WeekByWeekHelper.BabyIsBorn(currentWeek);

            GetImageNames();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_sectiondetail_weekbyweek, container, false);

            scrollView = view.FindViewById<ScrollView>(Resource.Id.scrollView);
            weekByWeekHeader = view.FindViewById<LinearLayout>(Resource.Id.weekByWeekHeader);
            weekByWeekSubHeader = view.FindViewById<LinearLayout>(Resource.Id.weekByWeekSubHeader);
            layoutButtonContainer = view.FindViewById<LinearLayout>(Resource.Id.layoutButtonContainer);
            layoutPhoto = view.FindViewById<LinearLayout>(Resource.Id.layoutPhoto);
            trimesterLine = view.FindViewById<TrimesterLine>(Resource.Id.trimesterLine);
            babyPhoto = view.FindViewById<AfterBabyPhoto>(Resource.Id.afterBabyPhoto);

            btnPreviousWeek = view.FindViewById<Button>(Resource.Id.btnPreviousWeek);
            btnNextWeek = view.FindViewById<Button>(Resource.Id.btnNextWeek);
            btnDelivered = view.FindViewById<PrimaryButton>(Resource.Id.btnDelivered);
            btnSetGender = view.FindViewById<PrimaryButton>(Resource.Id.btnSetGender);

            lblTitle = view.FindViewById<TextView>(Resource.Id.lblTitle);
            lblSubtitle = view.FindViewById<TextView>(Resource.Id.lblSubtitle);
            lblDuration = view.FindViewById<TextView>(Resource.Id.lblDuration);
            lblRemaining = view.FindViewById<TextView>(Resource.Id.lblRemaining);
            lblTrimester = view.FindViewById<TextView>(Resource.Id.lblTrimester);

            // LayoutParams take raw pixels, so the bar is 60 px tall regardless of screen density.
            var trimesterLineLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 60);
            trimesterLine.LayoutParameters = trimesterLineLayoutParams;
            trimesterLine.SetProgress(WeekByWeekHelper.GetProgress());

            viewPager = view.FindViewById<ImageViewPager>(Resource.Id.flyonViewPager);
            // Needs imageNames already filled; if neither Initialize nor Refresh ran, GetImageIds
            // iterates a null list.
            imageAdapter = new ImagePagerAdapter(Context, GetImageIds(imageNames));
            imageAdapter.Initialize(200, 100);
            viewPager.Adapter = imageAdapter;
            // GetImageNames adds at most three images, so a limit of three keeps every page alive
            // while swiping.
            viewPager.OffscreenPageLimit = 3;
            
            tabLayout = view.FindViewById<TabLayout>(Resource.Id.indicator);
            // With autoRefresh set, the indicator dots follow later adapter changes made in
            // Configure and NavigateToWeek.
            tabLayout.SetupWithViewPager(viewPager, true);
            
            //Make header fit over the promo image
            weekByWeekHeader.BringToFront();

            // These characters only render as arrows once the icon typeface below is assigned.
            btnPreviousWeek.Text = "\ue605"; //magic fontasaurus
            btnNextWeek.Text = "\ue606"; //magic fontasaurus
            var typeface = FontHelper.SimpleLineIcons(Context.Assets);
            btnPreviousWeek.Typeface = typeface;
            btnNextWeek.Typeface = typeface;

            ((MainActivity)Activity).ChangeTitle("Week by Week");

            return view;
        }

        public async Task DisplayWebContent()
        {
            await PopulateWeekData(currentWeek);
        }

        /// <summary>
        /// RefreshGender runs first, but ConfigureDynamicButtons then recomputes the button
        /// container from both buttons.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            RefreshGender();
            ConfigureDynamicButtons(currentWeek);
        }

        /// <summary>
        /// Removes the handlers OnResume added, so the next resume does not subscribe them a second
        /// time.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();

            DeconfigureDynamicButtons();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // Detaches the adapter so the pager no longer holds it after the fragment is
            // destroyed.
            viewPager.Adapter = null;

        }

        /// <summary>
        /// async void, so callers cannot await it; the lines after the await run once the section
        /// query's callback has finished.
        /// </summary>
        protected override async void Configure()
        {
            btnPreviousWeek.Click += HandlePreviousWeekClicked;
            btnNextWeek.Click += HandleNextWeekClicked;
            
            currentWeek = App.User.Weeks;
            await DisplayWebContent();
            // Must follow the await: PopulateWeekData sets currentWeek and babyIsBorn, which
            // GetImageNames reads.
            GetImageNames();
            
            // These two use the week compared with the total weeks, while the branch below uses
            // babyIsBorn.
            weekByWeekSubHeader.Visibility = currentWeek > WeekByWeekHelper.TotalWeeks ? ViewStates.Gone : ViewStates.Visible;
            babyPhoto.Visibility = currentWeek > WeekByWeekHelper.TotalWeeks ? ViewStates.Visible : ViewStates.Gone;

            if (babyIsBorn)
            {
                ConfigureAfterBabyPhoto();
                // a refresh that overlaps this one (delivered: the week-changed refresh and this fragment's own) subscribes the same view
                layoutPhoto.Click -= HandlePhotoClicked;
                layoutPhoto.Click += HandlePhotoClicked;

                viewPager.Visibility = ViewStates.Gone;
                tabLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                // Re-setting the same adapter makes the pager and its dots rebuild their pages
                // from the new image ids.
                imageAdapter.Update(GetImageIds(imageNames));
                viewPager.Adapter = imageAdapter;
                viewPager.Visibility = ViewStates.Visible;
                tabLayout.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Removing a handler that was never added is a no-op for C# events, so these removals are
        /// harmless when Configure did not subscribe.
        /// </summary>
        protected override void Deconfigure()
        {
            btnPreviousWeek.Click -= HandlePreviousWeekClicked;
            btnNextWeek.Click -= HandleNextWeekClicked;

            if (btnDelivered != null)
            {
                btnDelivered.ButtonClicked -= HandleDelivered;
            }

            if (btnSetGender != null)
            {
                btnSetGender.ButtonClicked -= HandleSetGender;
            }
            
            if (babyIsBorn)
            {
                layoutPhoto.Click -= HandlePhotoClicked;
            }
        }

        private void ConfigureAfterBabyPhoto()
        {
            babyPhoto.Visibility = ViewStates.Visible;
            // Null when no photo in the "after-baby" album matches; the photo view is then left
            // without an image.
            afterBabyPhoto = Mediator.Request(new GetItemQuery<PhotoAlbumPhoto>(x => x.AlbumName == "after-baby"));

            if (afterBabyPhoto != null)
            {
                // The stored path is relative to the app's documents directory.
                var imagePath = System.IO.Path.Combine(App.DocumentsDirectory, afterBabyPhoto.Path);
                babyPhoto.SetImage(imagePath);
                babyPhoto.ShowText(false);
            }
        }

        public async Task PopulateWeekData(int week)
        {
            currentWeek = week;
            babyIsBorn = WeekByWeekHelper.BabyIsBorn(currentWeek);

            // Invisible rather than Gone keeps the button's space, so the header does not shift at
            // the first or last week.
            btnPreviousWeek.Visibility = (WeekByWeekHelper.ShouldShowPrevButton(week)) ? ViewStates.Visible : ViewStates.Invisible;
            btnNextWeek.Visibility = (WeekByWeekHelper.ShouldShowNextButton(week)) ? ViewStates.Visible : ViewStates.Invisible;

            // None of these label queries is awaited, so the labels may be filled before or after
            // the section cards.
            UpdateLabelFromQuery(lblTitle, new GetTitleLabelQuery(currentWeek));
            UpdateLabelFromQuery(lblSubtitle, new GetSubtitleLabelQuery(currentWeek));
            UpdateLabelFromQuery(lblDuration, new GetDurationLabelQuery(currentWeek));
            UpdateLabelFromQuery(lblRemaining, new GetRemainingLabelQuery(currentWeek));
            UpdateLabelFromQuery(lblTrimester, new GetTrimesterLabelQuery(currentWeek));

            // Only this query is awaited; SectionsLoaded runs as its callback with the sections
            // for the given week.
            await Mediator.RequestAsync(new GetWeekByWeekSectionsQuery(week), sections => SectionsLoaded(sections));
        }

        protected void UpdateLabelFromQuery(TextView textView, IQuery<string> query)
        {
            // The returned task is discarded, so callers continue at once and the text is set
            // whenever the callback fires.
            Mediator.RequestAsync(query, text =>
            {
                textView.Text = text;
            });
        }
        
        private void SectionsLoaded(List<Section> sections)
        {
            // Cleared here, not when the load starts: two loads may overlap (a refresh right after a week change).
            ClearExistingWeekByWeekContent();

            // Contents for all sections are fetched in one request and split per section below.
            var contents = Mediator.Request(new GetContentsBySectionQuery(sections.Select(x => x.Id).ToList()));
            
            // Uses the currentWeek field rather than the week the sections were requested for, so
            // an overlapping load uses the latest week.
            var toolLinks = Mediator.Request(new GetWeekByWeekToolLinksQuery(currentWeek));

            // Section cards are added first and tool-link cards after, and cards appear in the
            // order their transactions were added.
            ConfigureSectionContents(sections, contents);
            ConfigureToolLinks(toolLinks);

        }

        private void ConfigureSectionContents(List<Section> sections, List<ContentDto> contents)
        {
            for (int j = 0; j < sections.Count; j++)
            {
                var section = sections[j];
                // A section with no matching contents still gets a card, built from an empty list.
                List<ContentDto> contentList = contents.Where(x => x.SectionId == section.Id).ToList();
                AddContentsCard(contentList);
            }
        }

        private void ConfigureToolLinks(List<SectionNavProperties> toolLinks)
        {
            foreach (var toolLink in toolLinks)
            {
                var contentList = new List<ContentDto>();
                // Each tool link is wrapped in a one-item content list so it can be shown by the
                // same card type as section contents.
                contentList.Add(new ContentDto()
                {
                    Type = "Section Nav",
                    Properties = toolLink
                });
                AddContentsCard(contentList);
            }
        }

        private void AddContentsCard(List<ContentDto> contents)
        {
            var fragment = new ContentsFragment();
            fragment.Initialize(contents, contentInputHandler, string.Empty, true);
            ChildFragments.Add(fragment);
            // Uses the activity's fragment manager, not ChildFragmentManager; Commit only
            // schedules the add, so the card may not be attached yet when this returns.
            Activity.SupportFragmentManager.BeginTransaction().Add(Resource.Id.fragmentContainer, fragment).Commit();
        }

        private void ClearExistingWeekByWeekContent()
        {
            // The cards whose adding is still pending go too.
            var fragmentManager = Activity.SupportFragmentManager;
            // Union drops duplicates between the two sources, ToList takes a snapshot before
            // removals start, the null check skips empty slots, and only exact ContentsFragment
            // instances in the activity's manager match, not subclasses.
            foreach (var contentsFragment in ChildFragments.Union(fragmentManager.Fragments.Where(x => x?.GetType() == typeof(ContentsFragment))).ToList())
            {
                fragmentManager.BeginTransaction().Remove(contentsFragment).Commit();
            }
            // Cards are forgotten here even though their removals are still only scheduled.
            ChildFragments.Clear();
        }

        private void GetImageNames()
        {
            var imageNames = new List<string>(); //Name of image

            if (babyIsBorn)
            {
                //AfterBaby image
                AddImage(imageNames, "afterBaby.jpg");
            }
            else
            {
                // Clamps to 40 so later weeks reuse the last image set: week 42 gives
                // "sideview_weeks_40"; week 12 gives "sideview_weeks_12", "closeup_weeks_12" and
                // "fruits_week_12".
                var maxWeek = Math.Min(currentWeek, 40);

                //Add 3 images here...
                AddImage(imageNames, string.Format("sideview_weeks_{0}", maxWeek));
                AddImage(imageNames, string.Format("closeup_weeks_{0}", maxWeek));
                AddImage(imageNames, string.Format("fruits_week_{0}", maxWeek));
            }

            // Assigned only after the list is complete, so the field is never seen half-built.
            this.imageNames = imageNames;
        }

        private void AddImage(List<string> imageNames, string imageName)
        {
            //Check to see if Blast image exists
            var drawable = AppState.CurrentActivity.GetDrawableResource(imageName);

            // Zero means the lookup found no drawable with that name, so the name is skipped.
            if (drawable != 0)
            {
                imageNames.Add(imageName);
            }
        }

        private List<int> GetImageIds(List<string> imageNames)
        {
            // The application context does not depend on this fragment being attached.
            var context = Android.App.Application.Context;
            var imageIds = new List<int>();

            foreach (var imageName in imageNames)
            {
                // Names are lowercased before lookup, and ids not found (0) are dropped, so the
                // list can be shorter than the names.
                var id = context.Resources.GetIdentifier(imageName.ToLower(), "drawable", context.PackageName);
                if (id != 0)
                {
                    imageIds.Add(id);
                }
            }

            return imageIds;
        }

        private async void HandlePreviousWeekClicked(object sender, EventArgs e)
        {
            // Disabled until the fixed delay ends, so repeated taps cannot skip several weeks at
            // once.
            btnPreviousWeek.Clickable = false;

            var progress = ProgressView.ShowLoading(Activity);
            NavigateToWeek(currentWeek - 1);
            // The 500 ms wait runs on a pool thread so the UI thread stays free; it is a fixed
            // delay, not tied to the content load finishing.
            await Task.Run(() =>
            {
                Thread.Sleep(500);
                return true;
            });
            progress.Hide();

            btnPreviousWeek.Clickable = true;
        }

        private async void HandleNextWeekClicked(object sender, EventArgs e)
        {
            // Mirrors the previous-week handler with the week increased by one.
            btnNextWeek.Clickable = false;

            var progress = ProgressView.ShowLoading(Activity);
            NavigateToWeek(currentWeek + 1);
            await Task.Run(() =>
            {
                Thread.Sleep(500);
                return true;
            });
            progress.Hide();

            btnNextWeek.Clickable = true;
        }

        private void HandleDelivered(object sender, EventArgs e)
        {
            // Records the delivery through the same input handler used by the content cards.
            contentInputHandler.ValueChanged("user-delivered", "yes");

            btnDelivered.Visibility = ViewStates.Gone;
            layoutButtonContainer.Visibility = ViewStates.Gone;
            App.User.HasDelivered = true;

            // Reload
            Refresh();
            // Detach then Attach makes the framework rebuild this fragment's view; Commit only
            // schedules it.
            FragmentManager.BeginTransaction().Detach(this).Attach(this).Commit();
            // Runs immediately, so it works on the current views before the scheduled rebuild.
            ConfigureAfterBabyPhoto();
        }

        private void RefreshGender()
        {
            // Hides the gender button once a gender is stored for a week where the button would
            // otherwise show.
            if (WeekByWeekHelper.ShouldShowBabyGenderButton(currentWeek) && App.User.BabyGender != null)
            {
                btnSetGender.Visibility = ViewStates.Gone;
                layoutButtonContainer.Visibility = ViewStates.Gone;
            }
        }

        private void ConfigureDynamicButtons(int week)
        {
            if (WeekByWeekHelper.ShouldShowDeliveredButton(week))
            {
                btnDelivered.Visibility = ViewStates.Visible;
                btnDelivered.SetText("I've Delivered");
                // Added without a prior removal, so a matching DeconfigureDynamicButtons call must
                // come before the next call to this method.
                btnDelivered.ButtonClicked += HandleDelivered;
            }
            else
            {
                btnDelivered.Visibility = ViewStates.Gone;
            }

            if (WeekByWeekHelper.ShouldShowBabyGenderButton(week) && App.User.BabyGender == null)
            {
                btnSetGender.Visibility = ViewStates.Visible;
                btnSetGender.SetText("Select Baby Gender");
                btnSetGender.ButtonClicked += HandleSetGender;
            }
            else
            {
                btnSetGender.Visibility = ViewStates.Gone;
            }

            // The container is shown only while at least one of the two buttons is visible.
            if (btnDelivered.Visibility == ViewStates.Visible || btnSetGender.Visibility == ViewStates.Visible)
            {
                layoutButtonContainer.Visibility = ViewStates.Visible;
            }
            else
            {
                layoutButtonContainer.Visibility = ViewStates.Gone;
            }

            // Removed before adding, so repeated calls leave a single photo click handler.
            if (babyIsBorn)
            {
                layoutPhoto.Click -= HandlePhotoClicked;
                layoutPhoto.Click += HandlePhotoClicked;
            }
        }

        private void DeconfigureDynamicButtons()
        {
            if (btnDelivered != null)
            {
                btnDelivered.ButtonClicked -= HandleDelivered;
            }

            if (btnSetGender != null)
            {
                btnSetGender.ButtonClicked -= HandleSetGender;
            }

            if (babyIsBorn)
            {
                layoutPhoto.Click -= HandlePhotoClicked;
            }
        }

        private void HandleSetGender(object sender, EventArgs e)
        {
            // Opens the pregnancy-and-baby screen where the gender can be set; OnResume re-checks
            // the gender when returning.
            StartActivity(new Intent(Android.App.Application.Context, typeof(PregnancyAndBabyActivity)));
        }

        private void NavigateToWeek(int week)
        {
            // Removes the current handlers so the ConfigureDynamicButtons call at the end does not
            // subscribe them twice.
            DeconfigureDynamicButtons();

            // The week change itself is carried by this message; its subscriber decides how the
            // content reloads.
            Messenger.Publish(new SwitchWeekByWeekMessage(week));

            // GetImageNames and the final ConfigureDynamicButtons read the currentWeek and
            // babyIsBorn fields, not the week argument, so they follow whatever those fields hold
            // after the publish.
            GetImageNames();
            imageAdapter.Update(GetImageIds(imageNames));
            viewPager.Adapter = imageAdapter;

            // These use the week argument, so the header, photo and pager switch immediately for
            // the target week.
            weekByWeekSubHeader.Visibility = week > WeekByWeekHelper.TotalWeeks ? ViewStates.Gone : ViewStates.Visible;
            babyPhoto.Visibility = week > WeekByWeekHelper.TotalWeeks ? ViewStates.Visible : ViewStates.Gone;
            viewPager.Visibility = (babyPhoto.Visibility == ViewStates.Visible) ? ViewStates.Gone : ViewStates.Visible;

            ConfigureDynamicButtons(currentWeek);
        }

        private void HandlePhotoClicked(object sender, EventArgs e)
        {
            // With no stored photo, tapping opens the dialog that adds one to the "after-baby"
            // album.
            if (afterBabyPhoto == null)
            {
                var context = new ContextThemeWrapper(Context, Resource.Style.PrimaryDialogButtonStyle);
                var newFrag = new PhotoDialogFragment(context, "after-baby");
                newFrag.Show(ChildFragmentManager, "after-baby");
            }
            else
            {
                // With a stored photo, its details are shown by asking the tab host to swap in the
                // details fragment.
                var photoDetailsFragment = App.Resolve<PhotoDetailsFragment>();
                photoDetailsFragment.Initialize(Context, afterBabyPhoto);
                Messenger.Publish(new SwitchTabContentFragmentMesssage(photoDetailsFragment));
            }
        }
    }
}

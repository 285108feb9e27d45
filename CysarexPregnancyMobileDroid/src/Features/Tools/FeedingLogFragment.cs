/*
 * Runs a feeding timer for one or more babies. Left and right buttons start or switch the breast
 * being timed: a Stopwatch per side measures time per breast, and a one-second System.Timers.Timer
 * advances a combined mm:ss display. OnPause parks the session, the displayed time and the pause
 * state in static App fields, and OnResume restores them, credits the time spent away and clears
 * them. Ending a feeding merges stopwatch time with the App carry-over into whole minutes and
 * hands the session to a modal through OpenModal. The last-fed labels are filled asynchronously
 * from the latest saved session via Mediator.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Envoc.Core.Common.PubSub;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Timers;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Mobile.Droid.Messages;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    public class FeedingLogFragment : ToolFragment<FeedingSession>
    {
        /// <summary>
        /// Used only to publish the navigation message once the feeding modal is dismissed.
        /// </summary>
        IMessenger messenger;

        private readonly IToolModalHandler<FeedingSession> modalHandler;
        private readonly FeedingLogService service;

        /// <summary>
        /// Null means no feeding is in progress, and UpdateView switches to the idle button layout.
        /// FeedingBtnClicked branches on this field to choose between starting, switching, pausing
        /// and creating a session.
        /// </summary>
        private FeedingSession session;

        private Button leftBtn;
        private Button rightBtn;
        private Button otherBtn;
        private Button pauseBtn;
        private Button endBtn;

        private TextView timerTxt;
        private TextView lastFedTxt;
        private TextView lastTimeTxt;

        private TextView addTxt;
        private TextView infoTxt;

        /// <summary>
        /// Created once per fragment instance, not per view, so recreating the view keeps their
        /// elapsed time. The click handlers keep at most one of the two running.
        /// </summary>
        private Stopwatch leftBreastTimer;
        private Stopwatch rightBreastTimer;

        private View view;
        private System.Timers.Timer timer;

        /// <summary>
        /// Total time shown in timerTxt across both sides. It is advanced by one second per timer
        /// tick, not read from the stopwatches.
        /// </summary>
        private TimeSpan timeSpan;
        private LinearLayout buttonContainer;

        private List<Button> buttons;
        /// <summary>
        /// Index of the selected baby, written to session.Baby. It stays 0 when there is one baby
        /// or none, because no segment buttons are created then.
        /// </summary>
        private int currentBaby = 0;
        private int babyAmount;

        private DateTime pausedTime;
        private TimeSpan extraLeftTime = new TimeSpan();
        private TimeSpan extraRightTime = new TimeSpan();


        /// <summary>
        /// Builds the stopwatches here rather than in OnCreateView, so they survive view
        /// recreation.
        /// </summary>
        public FeedingLogFragment(IToolModalHandler<FeedingSession> modalHandler, FeedingLogService service, IMessenger messenger)
           : base("FeedingController")
        {
            this.modalHandler = modalHandler;
            this.service = service;
            this.messenger = messenger;
            leftBreastTimer = new Stopwatch();
            rightBreastTimer = new Stopwatch();
            extraLeftTime.Add(TimeSpan.FromSeconds(0));
            extraRightTime.Add(TimeSpan.FromSeconds(0));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = inflater.Inflate(Resource.Layout.fragment_tool_feeding, container, false);
            this.buttonContainer = this.view.FindViewById<LinearLayout>(Resource.Id.fragment_tool_feeding_button_segment_container);

            this.leftBtn = view.FindViewById<Button>(Resource.Id.fragment_tool_feeding_left_button);
            this.rightBtn = view.FindViewById<Button>(Resource.Id.fragment_tool_feeding_right_button);
            this.otherBtn = view.FindViewById<Button>(Resource.Id.fragment_tool_feeding_other_button);
            this.pauseBtn = view.FindViewById<Button>(Resource.Id.fragment_tool_feeding_pause_button);
            this.endBtn = view.FindViewById<Button>(Resource.Id.fragment_tool_feeding_end_button);

            timerTxt = view.FindViewById<TextView>(Resource.Id.timer);

            lastFedTxt = view.FindViewById<TextView>(Resource.Id.lastFed_txt);
            lastTimeTxt = view.FindViewById<TextView>(Resource.Id.lastTime_txt);
            addTxt = view.FindViewById<TextView>(Resource.Id.add_txt);
            infoTxt = view.FindViewById<TextView>(Resource.Id.fragment_sleep_info_text);

            // Rebuilt for each view, so ResetAllButtons touches only this view's segment buttons.
            this.buttons = new List<Button>();

            // Convert.ToInt32 turns a null response into 0, which skips the segment row like a
            // count of 1 does. Non-numeric text throws.
            babyAmount = Convert.ToInt32(Mediator.Request(new GetFormResponseQuery("number-of-babies", false)));
            this.ResetAllButtons();
            this.AddSegmentButtons();

            leftBtn.Text = "Left Breast";
            rightBtn.Text = "Right Breast";
            otherBtn.Text = "Bottle / Other";
            pauseBtn.Text = "Pause";
            endBtn.Text = "End Feeding";

            timeSpan = new TimeSpan(0, 0, 0);

            // A new timer is built for each view. Configure runs afterwards and attaches Elapsed
            // to this instance.
            timer?.Dispose();
            timer = new System.Timers.Timer(1000);
            this.UpdateView();
            ((MainActivity)Activity).ChangeTitle("Feeding Log");

            return view;
        }

        /// <summary>
        /// Restores a feeding that OnPause parked in the static App fields.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            UpdateStatusLabels();

            if (App.FeedingSession != null)
            {
                session = App.FeedingSession;
                string source = session.LastSource;

                // Hides the active side's button, which is the same layout the click handlers
                // produce.
                if (source == "Left Breast")
                {
                    leftBtn.Visibility = ViewStates.Gone;
                }
                else if (source == "Right Breast")
                {
                    rightBtn.Visibility = ViewStates.Gone;
                }

                pauseBtn.Visibility = ViewStates.Visible;

                // ResumeSession parses App.FeedingLogTime. Its synchronous part, before the await,
                // finishes before this returns, so the value is read before it is cleared below.
                ResumeSession();

                timerTxt.Text = App.FeedingLogTime;

                // FeedingLogDate is stamped by OnPause only when the feeding was running.
                var timePassedInFeedingLog = DateTime.UtcNow - App.FeedingLogDate;

                if (App.FeedingLogPaused)
                {
                    pauseBtn.Text = "Resume";
                }
                else if (source == "Left Breast")
                {
                    // The stopwatch was reset in OnPause and did not run while the fragment was
                    // away. The time away is therefore added to the active side's carried total,
                    // and the stopwatch restarts from zero.
                    App.FeedingLogLeftTime += timePassedInFeedingLog;
                    leftBreastTimer.Start();
                }
                else if (source == "Right Breast")
                {
                    App.FeedingLogRightTime += timePassedInFeedingLog;
                    rightBreastTimer.Start();
                }

                UpdateStatusLabels();
                UpdateView();

                // Cleared so that a later resume without a new OnPause does not restore the same
                // feeding again.
                App.FeedingSession = null;
                App.FeedingLogTime = "";
                App.FeedingLogPaused = false;
            }

            Messenger.Publish(new RefreshLogFilterContentMessage());

        }

        /// <summary>
        /// Rebuilds the display counter from the saved "mm:ss" text. For "12:05", the part before
        /// the last three characters gives 12 minutes and the last two give 5 seconds, and minutes
        /// may have more than two digits ("125:30" gives 125).
        /// </summary>
        private async void ResumeSession()
        {
            ProgressDialog progress = ProgressView.ShowLoading(Activity);
            progress.Show();

            int timerTxtMinutes = Convert.ToInt32(App.FeedingLogTime.Substring(0, App.FeedingLogTime.Length - 3));
            int timerTxtSeconds = Convert.ToInt32(App.FeedingLogTime.Substring(App.FeedingLogTime.Length - 2, 2));
            timeSpan = new TimeSpan(0, timerTxtMinutes, timerTxtSeconds);

            // While the feeding was running, the time spent away is added and ticking restarts.
            // For example, 12:05 saved and 90 s away gives 13:35.
            if (!App.FeedingLogPaused)
            {
                var timePassed = DateTime.UtcNow - App.FeedingLogDate;
                timeSpan = timeSpan + timePassed;
                timer.Enabled = true;
                timer.Start();
            }

            // Minutes are printed as whole total minutes and seconds with the TimeSpan "ss"
            // format, so 65 min 7 s shows "65:07".
            timerTxt.Text = string.Format("{0:00}:{1:ss}", (int)timeSpan.TotalMinutes, timeSpan);

            // Keeps the loading dialog up for about a second, sleeping on a worker thread so the
            // UI thread stays free.
            await Task.Run(() =>
            {
                System.Threading.Thread.Sleep(1000);
                return true;
            });

            progress.Hide();
        }

        /// <summary>
        /// Adds one button per baby, labelled from GetBabyNamesQuery, so names needs at least
        /// babyAmount entries. Each button's index is kept in Tag and parsed back into currentBaby
        /// on click.
        /// </summary>
        private void AddSegmentButtons()
        {
            var layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) { Weight = 1 };
            var names = Mediator.Request(new GetBabyNamesQuery());

            if (babyAmount <= 1)
            {
                return;
            }

            // Font size is one fortieth of the screen width in pixels, so 1080 px gives 27 before
            // PixelHelper converts it.
            int fontSize = Resources.DisplayMetrics.WidthPixels / 40;
            for (int i = 0; i < babyAmount; i++)
            {
                var babyButton = new Button(Context)
                {
                    LayoutParameters = layoutParams,
                    TextSize = PixelHelper.DisplayPointsFromPixels(Context, fontSize),
                    Text = names[i],
                };
                
                buttons.Add(babyButton);

                babyButton.SetBackgroundResource(Resource.Drawable.BabyButtonDeselected);
                babyButton.SetTextColor(new Android.Graphics.Color(ColorHelper.GetColorResource(Context, Resource.Color.textDarkGrey)));
                babyButton.SetAllCaps(false);
                buttonContainer.AddView(babyButton);
                babyButton.Tag = i.ToString();
                // Deselects every segment, then highlights this one, so exactly one stays
                // selected.
                babyButton.Click += (sender, args) =>
                {
                    ResetAllButtons();
                    babyButton.SetBackgroundResource(Resource.Drawable.BabyButtonSelected);
                    babyButton.SetTextColor(new Android.Graphics.Color(ColorHelper.GetColorResource(Context, Resource.Color.white)));
                    currentBaby = Convert.ToInt32(babyButton.Tag.ToString());
                };
            }

            // currentBaby is a field, so a rebuilt view re-highlights the previous choice.
            buttons[currentBaby].SetBackgroundResource(Resource.Drawable.BabyButtonSelected);
            buttons[currentBaby].SetTextColor(new Android.Graphics.Color(ColorHelper.GetColorResource(Context, Resource.Color.white)));
        }

        private void ResetAllButtons()
        {
            foreach (var button in buttons)
            {
                button.SetBackgroundResource(Resource.Drawable.BabyButtonDeselected);
                button.SetTextColor(new Android.Graphics.Color(ColorHelper.GetColorResource(Context, Resource.Color.textDarkGrey)));
            }
        }

        private void SelectedButton(Button button)
        {
            button.SetBackgroundResource(Resource.Drawable.BabyButtonSelected);
            button.SetTextColor(ColorHelper.GetColorResource(Context, Resource.Color.white));
        }

        private void DeselectedButton(Button button)
        {
            button.SetBackgroundResource(Resource.Drawable.BabyButtonDeselected);
            button.SetTextColor(ColorHelper.GetColorResource(Context, Resource.Color.textDarkGrey));
        }

        /// <summary>
        /// Every handler attached here is detached in Deconfigure. The pair must stay symmetrical,
        /// or clicks would fire twice after a reconfigure.
        /// </summary>
        protected override void Configure()
        {
            base.Configure();

            UpdateStatusLabels();

            leftBtn.Click += FeedingBtnClicked;
            rightBtn.Click += FeedingBtnClicked;
            otherBtn.Click += FeedingBtnClicked;
            addTxt.Click += AddTxtClicked;
            // The pause button shares FeedingBtnClicked, which tells the buttons apart by sender.
            pauseBtn.Click += FeedingBtnClicked;
            endBtn.Click += EndButtonClicked;

            timer.Elapsed += Timer_Elapsed;
        }

        /// <summary>
        /// Besides detaching handlers, this stops the stopwatches and saves an in-progress feeding.
        /// It stamps the pause time of the active side and adds the elapsed stopwatch ticks.
        /// </summary>
        protected override void Deconfigure()
        {
            base.Deconfigure();

            leftBtn.Click -= FeedingBtnClicked;
            rightBtn.Click -= FeedingBtnClicked;
            otherBtn.Click -= FeedingBtnClicked;
            addTxt.Click -= AddTxtClicked;
            pauseBtn.Click -= FeedingBtnClicked;
            endBtn.Click -= EndButtonClicked;

            timer.Elapsed -= Timer_Elapsed;

            if (session != null)
            {
                leftBreastTimer.Stop();
                rightBreastTimer.Stop();

                if (session.LastSource == "Left Breast")
                    session.PausedLeftBreast = System.DateTime.UtcNow;
                else if (session.LastSource == "Right Breast")
                    session.PausedRightBreast = System.DateTime.UtcNow;

                // A null tick count starts from the stopwatch value, otherwise the ticks are
                // added. ElapsedTicks are raw Stopwatch ticks in Stopwatch.Frequency units.
                session.TicksLeftBreast = session.TicksLeftBreast == null ? leftBreastTimer.ElapsedTicks : session.TicksLeftBreast += leftBreastTimer.ElapsedTicks;
                session.TicksRightBreast = session.TicksRightBreast == null ? rightBreastTimer.ElapsedTicks : session.TicksRightBreast += rightBreastTimer.ElapsedTicks;

                service.SaveSession(session);
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            // Parks the feeding in static App fields so OnResume can rebuild it.
            if (session != null)
            {
                App.FeedingSession = session;
                App.FeedingLogTime = timerTxt.Text;

                // The pause state is read from the button text, which reads "Resume" exactly while
                // the feeding is paused.
                if (pauseBtn.Text == "Resume")
                {
                    App.FeedingLogPaused = true;
                }
                else
                {
                    App.FeedingLogPaused = false;
                    // Only a running feeding gets a timestamp, because OnResume adds time away
                    // only when not paused.
                    App.FeedingLogDate = DateTime.UtcNow;
                }

                App.FeedingLogLeftTime += leftBreastTimer.Elapsed;
                App.FeedingLogRightTime += rightBreastTimer.Elapsed;
                // counted in the totals now, so the end of the session adds only what the timers measure after this
                leftBreastTimer.Reset();
                rightBreastTimer.Reset();
            }

            UpdateStatusLabels();
            pausedTime = DateTime.Now;
        }

        /// <summary>
        /// Handles the left, right, bottle and pause buttons, choosing the action from whether a
        /// session exists and which button sent the click.
        /// </summary>
        private void FeedingBtnClicked(object sender, EventArgs e)
        {
            Button buttonClicked = sender as Button;

            // Handling bottle/other case
            if (session == null && buttonClicked == otherBtn)
            {
                // A bottle feeding with nothing in progress skips the timer and goes straight to
                // the modal with an empty source.
                SaveBottleSession(string.Empty);
                return;
            }

            if (session != null)
            {
                // Any click during a session restarts the display timer. The pause branch stops it
                // again when pausing.
                timer.Enabled = true;
                timer.Start();

                // If it's an end session write to schema and reset the parameters.
                if (buttonClicked == endBtn)
                {
                    leftBreastTimer.Stop();
                    rightBreastTimer.Stop();
                    timer.Enabled = false;
                    timer.Stop();
                    EndSessionAndOpenModal();
                    return;
                }

                // Handling pause and resume
                else if (buttonClicked == pauseBtn)
                {
                    
                    // On resume, the side whose button is hidden is the active one, so its
                    // stopwatch restarts.
                    if (session.IsPaused)
                    {
                        if (leftBtn.Visibility == ViewStates.Gone)
                        {
                            leftBreastTimer.Start();
                        }
                        else if (rightBtn.Visibility == ViewStates.Gone)
                        {
                            rightBreastTimer.Start();
                        }

                        pauseBtn.Text = "Pause";

                        timer.Enabled = true;
                        timer.Start();

                        session.IsPaused = false;

                    }
                    else
                    {
                        leftBreastTimer.Stop();
                        rightBreastTimer.Stop();

                        pauseBtn.Text = "Resume";

                        session.IsPaused = true;

                        timer.Stop();
                        timer.Enabled = false;
                    }

                    // Saves the pause state immediately so it survives leaving the screen.
                    service.SaveSession(session);
                    UpdateView();
                    return;
                }

                // Update the session for switching breasts.
                else if (buttonClicked == leftBtn)
                {
                    // Switching sides starts one stopwatch and stops the other, and the hidden
                    // button marks the active side.
                    leftBreastTimer.Start();
                    rightBreastTimer.Stop();
                    rightBtn.Visibility = ViewStates.Visible;
                    leftBtn.Visibility = ViewStates.Gone;
                    pauseBtn.Visibility = ViewStates.Visible;
                    pauseBtn.Text = "Pause";
                }
                else if (buttonClicked == rightBtn)
                {
                    leftBreastTimer.Stop();
                    rightBreastTimer.Start();
                    leftBtn.Visibility = ViewStates.Visible;
                    rightBtn.Visibility = ViewStates.Gone;
                    pauseBtn.Visibility = ViewStates.Visible;
                    pauseBtn.Text = "Pause";
                }

                // Picking a side also ends any pause.
                session.IsPaused = false;
                session.LastSource = GetSourceFromButton(buttonClicked);

                SaveBreastTimersToSession();

                UpdateView();

                return;
            }
            else
            {
                // Without a session only left or right can reach here, because bottle returned
                // above and pause is hidden while idle.
                if (buttonClicked == leftBtn)
                {
                    leftBreastTimer.Start();
                    rightBtn.Visibility = ViewStates.Visible;
                    leftBtn.Visibility = ViewStates.Gone;
                    pauseBtn.Visibility = ViewStates.Visible;
                }

                if (buttonClicked == rightBtn)
                {
                    rightBreastTimer.Start();
                    leftBtn.Visibility = ViewStates.Visible;
                    rightBtn.Visibility = ViewStates.Gone;
                    pauseBtn.Visibility = ViewStates.Visible;
                }
            }

            // A new feeding starts the display from zero.
            timeSpan = new TimeSpan(0, 0, 0);

            timer.Enabled = true;
            timer.Start();

            // Create a new session
            session = service.CreateSession();

            // First and last source start equal, and later switches update only LastSource.
            session.FirstSource = GetSourceFromButton(buttonClicked);
            session.LastSource = GetSourceFromButton(buttonClicked);

            service.SaveSession(session);

            UpdateView();
        }

        /// <summary>
        /// Offers to log a missed feeding as breast or bottle. Either choice creates a session and
        /// opens the modal at once, and cancel just closes the dialog.
        /// </summary>
        private void AddTxtClicked(object sender, EventArgs e)
        {
            var builder = new Android.Support.V7.App.AlertDialog.Builder(Context);

            var dialogView = LayoutInflater.From(Context).Inflate(Resource.Layout.alert_feeding_log_add, null);

            var miss_last = dialogView.FindViewById<Button>(Resource.Id.dialog_fl_miss_last);
            var miss_last_other = dialogView.FindViewById<Button>(Resource.Id.dialog_fl_miss_btl_other);
            var miss_cancel = dialogView.FindViewById<Button>(Resource.Id.dialog_fl_miss_cancel);

            builder.SetView(dialogView);

            var dialog = builder.Create();
            dialog.Show();

            miss_last.Click += (btnSender, btnArgs) =>
            {
                HandleMissedFeeding(false);
                dialog.Dismiss();
            };

            miss_last_other.Click += (btnSender, btnArgs) =>
            {
                HandleMissedFeeding(true);
                dialog.Dismiss();
            };

            miss_cancel.Click += (btnSender, btnArgs) =>
            {
                dialog.Dismiss();
            };
        }

        /// <summary>
        /// With no session, a placeholder that started 30 minutes ago is used. Every path stamps
        /// End as now.
        /// </summary>
        private void OpenFeedingLogModal()
        {
            if (session == null)
            {
                session = new FeedingSession
                {
                    Start = DateTime.UtcNow.AddMinutes(-30)
                };
            }

            session.End = DateTime.UtcNow;

            // After the modal closes, it is cleared, the labels are refreshed and the app
            // navigates to the feeding history.
            OpenModal(modalHandler, session, () =>
            {
                modalHandler.ClearContents();
                UpdateStatusLabels();
                messenger.Publish<NavigationToFeedingHistoryMessage>();
            });

            // The modal already holds the session object, so the field is cleared right away and
            // UpdateView shows the idle layout.
            session = null;
            UpdateView();
        }

        /// <summary>
        /// Idle shows the start, bottle and add controls. In the active layout, the visibility of
        /// left, right and pause is left to the click handlers and OnResume.
        /// </summary>
        private void UpdateView()
        {
            if (this.session == null)
            {
                infoTxt.Visibility = ViewStates.Gone;
                addTxt.Visibility = ViewStates.Visible;
                endBtn.Visibility = ViewStates.Gone;
                otherBtn.Visibility = ViewStates.Visible;
                pauseBtn.Visibility = ViewStates.Gone;
                leftBtn.Visibility = ViewStates.Visible;
                rightBtn.Visibility = ViewStates.Visible;
            }

            else
            {
                infoTxt.Visibility = ViewStates.Visible;
                addTxt.Visibility = ViewStates.Gone;
                endBtn.Visibility = ViewStates.Visible;
                otherBtn.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The N/A defaults show until the async query replies and overwrites them.
        /// </summary>
        private void UpdateStatusLabels()
        {
            // Default.
            lastTimeTxt.Text = "Time since last feeding: N/A";
            lastFedTxt.Text = "Last fed: N/A";

            // Last time feed.
            // Request for the latest log and push the result onto the main ui thread.
            Mediator.RequestAsync(new GetLatestFeedingSessionQuery(), session =>
            {
                // a session not ended yet gives a negative span, shown as N/A below
                var ts = session?.End == null ? TimeSpan.MinValue : DateTime.UtcNow - session.End.Value;
                // Zero days, hours and minutes are omitted and seconds always appear, so 1 day 2 h
                // 0 m 5 s reads "1d 2h 5s".
                var timeSince = "";

                if (ts.Days > 0) 
                    timeSince += ts.Days.ToString() + "d ";
                if (ts.Hours > 0) 
                    timeSince += ts.Hours.ToString() + "h ";
                if (ts.Minutes > 0) 
                    timeSince += ts.Minutes.ToString() + "m ";
                
                timeSince += ts.Seconds.ToString() + "s";

                // Falls back to FirstSource when LastSource is empty.
                var lastFed = session == null
                    ? "N/A"
                    : string.IsNullOrEmpty(session.LastSource)
                        ? session.FirstSource
                        : session.LastSource;

                // The query callback may run off the UI thread, so the views are updated via
                // RunOnUiThread.
                Activity.RunOnUiThread(() =>
                {
                    // Any negative component writes a minus sign into the text, which is the test
                    // used here.
                    if (timeSince.Contains("-"))
                    {
                        timeSince = "N/A";
                    }

                    lastTimeTxt.Text = "Time since last feeding: " + timeSince;
                    lastFedTxt.Text = "Last fed: " + lastFed;
                });
            });
        }

        /// <summary>
        /// Any button other than left or right, including otherBtn, maps to the bottle label. These
        /// strings are compared elsewhere, so they must match exactly.
        /// </summary>
        private string GetSourceFromButton(Button btn)
        {
            if (btn == leftBtn)
            {
                return "Left Breast";
            }
            else if (btn == rightBtn)
            {
                return "Right Breast";
            }
            else
                return "Bottle (Breastmilk)";
        }

        /// <summary>
        /// Start is set now and OpenFeedingLogModal sets End now, so the modal receives a session
        /// lasting only a moment.
        /// </summary>
        private void SaveBottleSession(string source)
        {
            this.session = this.service.CreateSession();

            this.session.Start = DateTime.UtcNow;
            this.session.IsBottleSession = true;
            this.session.LastSource = source;
            this.session.Baby = currentBaby;

            OpenFeedingLogModal();
        }

        /// <summary>
        /// Like SaveBottleSession, but Start and source are not set here.
        /// </summary>
        private void HandleMissedFeeding(bool isBottleSession)
        {
            this.session = this.service.CreateSession();
            this.session.IsBottleSession = isBottleSession;
            this.session.Baby = currentBaby;

            OpenFeedingLogModal();
        }

        private void EndButtonClicked(object sender, EventArgs e)
        {
            EndSessionAndOpenModal();
        }

        /// <summary>
        /// Minutes, baby and FedOnBothSides are written before the modal opens, because
        /// OpenFeedingLogModal nulls the session field.
        /// </summary>
        private void EndSessionAndOpenModal()
        {
            SaveBreastTimersToSession(true);

            session.Baby = currentBaby;
            // Each side needs at least one rounded minute. Math.Round rounds halves to even, so 30
            // s gives 0 and counts as not fed on that side, while 40 s gives 1.
            session.FedOnBothSides = session.MinutesLeftBreast > 0 && session.MinutesRightBreast > 0;

            this.timer.Stop();
            this.timer.Enabled = false;

            OpenFeedingLogModal();

            // Safe to reset after the modal, because the minutes are already stored on the
            // session.
            leftBreastTimer.Reset();
            rightBreastTimer.Reset();

            timeSpan = new TimeSpan(0, 0, 0);

            // Reset from resume feeding
            App.FeedingLogLeftTime = new TimeSpan(0, 0, 0);
            App.FeedingLogRightTime = new TimeSpan(0, 0, 0);

            timerTxt.Text = "00:00";
        }

        /// <summary>
        /// When ending, stopwatch time plus the App carry-over is rounded to whole minutes and
        /// added. For example, 4m10s plus 3m30s makes 7m40s, which gives 8. Otherwise, raw
        /// stopwatch ticks are added.
        /// </summary>
        private void SaveBreastTimersToSession(bool endSession = false)
        {
            if (endSession)
            {
                var leftCombinedTime = leftBreastTimer.Elapsed + App.FeedingLogLeftTime;
                session.MinutesLeftBreast += Math.Round(leftCombinedTime.TotalMinutes);
                
                var rightCombinedTime = rightBreastTimer.Elapsed + App.FeedingLogRightTime;
                session.MinutesRightBreast += Math.Round(rightCombinedTime.TotalMinutes);
            }
            else
            {
                session.TicksLeftBreast += leftBreastTimer.ElapsedTicks;
                session.TicksRightBreast += rightBreastTimer.ElapsedTicks;
            }
          
            service.SaveSession(session);
        }

        /// <summary>
        /// Elapsed fires on a thread-pool thread, so the work is marshalled to the UI thread. Each
        /// tick adds exactly one second, and the text is updated only while the timer is enabled.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Activity.RunOnUiThread(() =>
            {
                timeSpan = timeSpan.Add(TimeSpan.FromSeconds(1));
                if (timer.Enabled == true)
                {
                    timerTxt.Text = string.Format("{0:00}:{1:ss}", (int)timeSpan.TotalMinutes, timeSpan);
                }
            });
        }
    }
}

/*
 * Runs the breast-pump timer screen on top of the generic timed-session fragment, adding a
 * pause/resume button, a last-session status label and a link for logging a missed session. The
 * session start and end hooks refresh the buttons through UpdateView, and an ended session opens
 * the edit modal on the latest stored session. OnPause copies the live session, the timer text and
 * the pause state into static App fields, and OnResume rebuilds Session from them and then clears
 * them, so a timer survives navigating away. latestSession ties the modal callbacks together:
 * saving stores it again and cancelling deletes it.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Queries;
using System;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Messages;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PumpTracker
{
    public class PumpTrackerFragment : TimedSessionFragment<PumpTrackerSession, PumpTrackerService>
    {
        /// <summary>
        /// Opens the session edit modal and is passed to OpenModal for both ended sessions and
        /// missed sessions.
        /// </summary>
        private readonly IToolModalHandler<PumpTrackerSession> modalHandler;
        /// <summary>
        /// The session record the open modal works on. ShowModal or the missed-session link sets
        /// it, and the save and cancel callbacks then read it.
        /// </summary>
        private PumpTrackerSession latestSession;

        private Button startTimerBtn;
        private Button pauseTimerBtn;
        private TextView timerTxt;
        private TextView lastSessionTxt;
        private TextView addMissedSessionTxt;
        private View view;
        /// <summary>
        /// Mirrors the pause button's text and is true while the button reads "Resume". OnPause
        /// copies it into App.PumpTrackerPaused.
        /// </summary>
        private bool isPaused;

        public PumpTrackerFragment(IToolModalHandler<PumpTrackerSession> modalHandler, PumpTrackerService timedSessionService) :
            base(timedSessionService)
        {
            this.modalHandler = modalHandler;
        }

        /// <summary>
        /// Gives the base timed-session class the views it drives: the timer label here and the
        /// start/stop button below.
        /// </summary>
        protected override TextView GetTimerLabel()
        {
            return timerTxt;
        }

        protected override Button GetTimerButton()
        {
            return startTimerBtn;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.pump_tracker, container, false);
            startTimerBtn = view.FindViewById<Button>(Resource.Id.timer_btn);
            pauseTimerBtn = view.FindViewById<Button>(Resource.Id.timer_pause_btn);
            timerTxt = view.FindViewById<TextView>(Resource.Id.timer_txt);
            lastSessionTxt = view.FindViewById<TextView>(Resource.Id.pump_last_trackered);
            addMissedSessionTxt = view.FindViewById<TextView>(Resource.Id.pump_add_missed);

            // The status text arrives asynchronously, so the label keeps its layout text until the
            // query's callback sets it.
            UpdateLabelFromQuery(lastSessionTxt, new GetStatusLabelQuery());
            ((MainActivity)Activity).ChangeTitle("Breast Pumping Log");

            return view;
        }

        protected override void SessionCreated()
        {
            base.SessionCreated();

            UpdateView();
        }

        /// <summary>
        /// After the base class ends the session, the buttons are reset and the modal opens so
        /// amounts can be entered for the latest stored session.
        /// </summary>
        protected override void SessionEnded()
        {
            base.SessionEnded();

            UpdateView();
            ShowModal();
        }

        protected override void Configure()
        {
            base.Configure();

            UpdateView();
            // Handlers are added here and removed in Deconfigure, so each configure/deconfigure
            // pair leaves one subscription per control.
            pauseTimerBtn.Click += PauseTimerButtonClicked;
            addMissedSessionTxt.Click += AddMissedSessionTxtClicked;
        }

        protected override void Deconfigure()
        {
            base.Deconfigure();

            pauseTimerBtn.Click -= PauseTimerButtonClicked;
            addMissedSessionTxt.Click -= AddMissedSessionTxtClicked;
        }

        public override void OnResume()
        {
            base.OnResume();

            // A non-null App.PumpTrackerSession means OnPause left a running or paused session
            // behind; with none, no timer state is restored.
            if (App.PumpTrackerSession != null)
            {
                ResumePumpTrackerSession();
                timerTxt.Text = App.PumpTrackerTime;
                
                // A session restored while paused shows "Resume", so the next click resumes it
                // through PauseTimerButtonClicked.
                if (App.PumpTrackerPaused)
                {
                    pauseTimerBtn.Text = "Resume";
                    isPaused = true;
                } 
                

                // Builds a fresh copy carrying the id, the start time and both amounts, but not
                // End. UpdateView then shows "Stop Pumping" and the pause button.
                Session = new PumpTrackerSession
                {
                    AmountLeftBreast = App.PumpTrackerSession.AmountLeftBreast,
                    AmountRightBreast = App.PumpTrackerSession.AmountRightBreast,
                    Start = App.PumpTrackerSession.Start,
                    Id = App.PumpTrackerSession.Id
                };
                UpdateView();

                //clear them again out of future concern
                App.PumpTrackerSession = null; 
                App.PumpTrackerPaused = false;
                App.PumpTrackerTime = "";
            }
            

            // N/A stays visible until the status query's callback replaces it.
            lastSessionTxt.Text = "N/A";

            try
            {
                UpdateLabelFromQuery(lastSessionTxt, new GetStatusLabelQuery());
            }
            catch
            {
            }

            // Published on each resume so that listening log views reload their content.
            Messenger.Publish(new RefreshLogFilterContentMessage());
        }

        public override void OnPause()
        {
            base.OnPause();

            // Only an active session is stashed; with none, the App fields keep the values
            // OnResume last cleared them to.
            if (Session != null)
            {
                App.PumpTrackerSession = Session;
                App.PumpTrackerTime = timerTxt.Text;

                if (isPaused) //if its paused, just store label, we do not do anything different with pausing and resuming
                {
                    App.PumpTrackerPaused = true;
                }
                else //if its not paused. must update the date stored to be when we navigated away
                {
                    App.PumpTrackerPaused = false;
                    App.PumpTrackerDate = DateTime.UtcNow;
                }
            }
        }

        /// <summary>
        /// The button's text holds the pause state, and "Pause" means the timer is running. Each
        /// click flips the text, toggles the base timer and records the new state in isPaused.
        /// </summary>
        private void PauseTimerButtonClicked(object sender, EventArgs e)
        {
            if (pauseTimerBtn.Text == "Pause")
            {
                pauseTimerBtn.Text = "Resume";
                TogglePause();
                isPaused = true;
            }
            else
            {
                pauseTimerBtn.Text = "Pause";
                TogglePause();
                isPaused = false;
            }
        }

        private void AddMissedSessionTxtClicked(object sender, EventArgs e)
        {
            // Creates a 30-minute session that ends now; for example, a click at 10:00 UTC gives a
            // session from 09:30 to 10:00.
            latestSession = new PumpTrackerSession
            {
                Start = DateTime.UtcNow.AddMinutes(-30),
                End = DateTime.UtcNow
            };

            // The session is saved before the modal opens, so a cancel has to delete it, and
            // AfterCancel does that.
            Mediator.Execute(new SaveItemCommand<PumpTrackerSession>(latestSession));

            OpenModal(modalHandler, latestSession, UpdateLabels, AfterCancel);
        }

        private void ShowModal()
        {
            latestSession = Mediator.Request(new GetLatestSessionQuery<PumpTrackerSession>());
            // Both amounts are blanked so the modal opens with empty fields for the latest stored
            // session.
            latestSession.AmountLeftBreast = "";
            latestSession.AmountRightBreast = "";

            OpenModal(modalHandler, latestSession, UpdateLabels, AfterCancel);
        }

        /// <summary>
        /// Save callback of the modal: it refreshes the status label and stores latestSession
        /// again.
        /// </summary>
        private void UpdateLabels()
        {
            UpdateLabelFromQuery(lastSessionTxt, new GetStatusLabelQuery());
            Mediator.Execute(new SaveItemCommand<PumpTrackerSession>(latestSession));
        }

        private void AddMissed()
        {
            UpdateLabelFromQuery(lastSessionTxt, new GetStatusLabelQuery());

            Mediator.Execute(new DeleteItemCommand<PumpTrackerSession>(latestSession));
            Mediator.Execute(new SaveItemCommand<PumpTrackerSession>(latestSession));
        }

        /// <summary>
        /// The label is written inside RunOnUiThread, so the update runs on the UI thread whichever
        /// thread invokes the callback.
        /// </summary>
        protected async void UpdateLabelFromQuery(TextView label, IQuery<string> query)
        {
            await Mediator.RequestAsync(query, text =>
            {
                Activity.RunOnUiThread(() => { label.Text = text; });
            });
        }

        /// <summary>
        /// Cancel callback: it deletes the record the modal was opened for, including one the
        /// missed-session link already saved.
        /// </summary>
        private void AfterCancel()
        {
            if (latestSession != null)
            {
                Mediator.Execute(new DeleteItemCommand<PumpTrackerSession>(latestSession));
            }
        }

        /// <summary>
        /// With no session, this also resets the pause button to "Pause" and isPaused to false, so
        /// the next session starts unpaused.
        /// </summary>
        private void UpdateView()
        {
            if (Session == null)
            {
                pauseTimerBtn.Visibility = ViewStates.Invisible;
                startTimerBtn.Text = "Start Pumping";
                pauseTimerBtn.Text = "Pause";
                isPaused = false;
            }
            else
            {
                pauseTimerBtn.Visibility = ViewStates.Visible;
                startTimerBtn.Text = "Stop Pumping";
            }
        }
    }
}

/*
 * Base for tool screens that time a session with a one-second System.Timers.Timer and show the
 * elapsed time as minutes and seconds. The start/stop button either creates and saves a session
 * through TService or ends the current one. Subclasses react through SessionCreated and
 * SessionEnded. The timer exists only between Configure and Deconfigure, so the resume, pause and
 * click methods need to run in that window. The label text built from timeSpan is what
 * TimerClicked later parses to set the session's End.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;
using Envoc.Core.Common.Data;
using System;
using System.Threading.Tasks;
using System.Timers;
using Cysarex.Pregnancy.Mobile.Droid.Messages;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    public abstract class TimedSessionFragment<TSession, TService> : ToolFragment<TSession>
        where TSession : class, ITimedSession, IIdentifiable, new()
        where TService : TimedSessionService<TSession>
    {
        Button timerBtn;
        TextView timerTxt;
        System.Timers.Timer timer;
        TimeSpan timeSpan;
        protected TService Service { get; private set; }
        protected TSession Session { get; set; }

        protected TSession TempSession { get; private set; }

        protected TimedSessionFragment(TService timedSessionService)
        {
            this.Service = timedSessionService;
        }

        protected abstract TextView GetTimerLabel();
        protected abstract Button GetTimerButton();

        protected override void Configure()
        {
            base.Configure();

            this.timerBtn = this.GetTimerButton();
            this.timerTxt = this.GetTimerLabel();

            this.timeSpan = new TimeSpan(0, 0, 0);
            this.timer = new System.Timers.Timer(1000);
            timer.Elapsed += Timer_Elapsed;

            timerBtn.Click += TimerClicked;
        }

        protected override void Deconfigure()
        {
            base.Deconfigure();

            timer.Elapsed -= Timer_Elapsed;
            timer.Dispose();
            timerBtn.Click -= TimerClicked;
        }

        protected virtual void SessionCreated()
        {
            ChangeTimerInfo();
        }

        protected virtual void SessionEnded()
        {
            ChangeTimerInfo();
            Messenger.Publish(new RefreshLogFilterContentMessage());
        }

        public override void OnPause()
        {
            base.OnPause();
        }


        private void ChangeTimerInfo()
        {
            this.timerTxt.Text = "00:00";
            this.timerBtn.Text = this.Session == null ? "Start Timer" : "Stop Timer";
        }

        public void ResumeSession(DateTime sessionStart)
        {
            this.timerBtn.Text = "Stop Timer";
            // Elapsed time is derived as now minus the start; a start 90 seconds ago shows 01:30,
            // and the ticks continue from there.
            this.timeSpan = DateTime.UtcNow - sessionStart;
            timer.Enabled = true;
            timer.Start();

            // Minutes are total minutes, not capped at 59, so 65 min 3 s shows as 65:03; the
            // seconds part comes from the TimeSpan's seconds field.
            timerTxt.Text = String.Format("{0:00}:{1:ss}", (int)timeSpan.TotalMinutes, timeSpan);
        }

        public async void ResumePumpTrackerSession()
        {
            var progress = ProgressView.ShowLoading(Activity);
            progress.Show();
            // App.PumpTrackerTime is read in the label's layout: everything before the last three
            // characters is minutes, and the last two characters are seconds.
            var minutes = Convert.ToInt32(App.PumpTrackerTime.Substring(0, App.PumpTrackerTime.Length - 3));
            var seconds = Convert.ToInt32(App.PumpTrackerTime.Substring(App.PumpTrackerTime.Length - 2, 2));
            this.timerBtn.Text = "Stop Timer";
            this.timeSpan = new TimeSpan(0, minutes, seconds);
            // When not paused, the time since App.PumpTrackerDate is added and the timer restarts;
            // when paused, the stored value is shown frozen.
            if (!App.PumpTrackerPaused)
            {
                var timePassed = DateTime.UtcNow - App.PumpTrackerDate;
                this.timeSpan = this.timeSpan + timePassed;
                timer.Enabled = true;
                timer.Start();
            }
            timerTxt.Text = String.Format("{0:00}:{1:ss}", (int)timeSpan.TotalMinutes, timeSpan);
            // The loading view stays up for about one second of background waiting before it is
            // hidden.
            await Task.Run(() => {
                System.Threading.Thread.Sleep(1000);
                return true; });
            progress.Hide();
        }

        protected void TimerClicked(object sender, EventArgs e)
        {

            if (Session == null)
            {
                this.timeSpan = new TimeSpan(0, 0, 0);
                timer.Enabled = true;
                timer.Start();

                this.Session = this.Service.CreateSession();
                this.Service.SaveSession(this.Session);
                this.SessionCreated();
            }
            else
            {
                timer.Stop();
                timer.Enabled = false;
                // The label is the source of the end time. For "02:05" the minutes are "02" and
                // the seconds "05", so End becomes Start plus 2 min 5 s, whatever the wall clock
                // says.
                int minutes = Convert.ToInt32(timerTxt.Text.Substring(0, timerTxt.Text.Length - 3));
                int seconds = Convert.ToInt32(timerTxt.Text.Substring(timerTxt.Text.Length - 2, 2));

                Session.End = Session.Start.AddMinutes(minutes).AddSeconds(seconds);
                this.Service.EndSession(this.Session);
                this.Service.SaveSession(this.Session);

                // Session is cleared before SessionEnded, so overrides see the idle state and the
                // button reads Start Timer.
                this.Session = null;
                this.SessionEnded();
            }
        }

        public void TogglePause()
        {
            // Pauses only a running session; in every other case, including when no session
            // exists, the timer is started.
            if (this.Session != null && timer.Enabled == true)
            {
                timer.Stop();
                timer.Enabled = false;
            }
            else
            {
                timer.Enabled = true;
                timer.Start();
            }
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed fires off the UI thread, so the one-second increment and the label update
            // are posted to the UI thread.
            this.Activity.RunOnUiThread(() =>
            {
                timeSpan = timeSpan.Add(TimeSpan.FromSeconds(1));
                timerTxt.Text = String.Format("{0:00}:{1:ss}", (int)timeSpan.TotalMinutes, timeSpan);
            });
        }
    }
}

/*
 * Kick counter tool: a timed session during which each tap on the kick button adds one to the
 * session's count and saves it straight away. Timing, the start/stop button and session creation
 * come from TimedSessionFragment. This class keeps its own view state in step through the
 * SessionCreated and SessionEnded hooks. A running session survives leaving the screen: OnPause
 * parks it in App.KickCounterSession and OnResume rebuilds it from there. The help icon opens a
 * HelpModalFragment showing HelperMarkup.
 */
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using System;
using Android.Support.V4.App;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Mobile.Droid.Extensions;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;
using Cysarex.Pregnancy.Mobile.Droid.Messages;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    public class KickCounterFragment : TimedSessionFragment<KickCounterSession, KickCounterService>
    {
        Button kickBtn;
        Button startTimerBtn;
        TextView kickCountTxt;
        TextView timerTxt;
        TextView toolHelp;
        private View view;

        private bool wasResumed;
        public KickCounterFragment(KickCounterService timedSessionService) : base(timedSessionService)
        {
        }

        /// <summary>
        /// HTML shown in the help modal when the help icon is tapped; it is passed unchanged to
        /// HelpModalFragment.Initialize.
        /// </summary>
        protected override string HelperMarkup => @"
            <p>When you start your third trimester, it’s time to start counting. Pick a time each day to count ten kicks. Count the twists, jabs, pokes and flicks, but not the hiccups. By doing this daily you’ll begin to see what is normal for your baby. If you see a pattern that doesn’t seem right, call your doctor right away.</p><p>Here’s how you do it:</p>
            <ul>
                <li>Count the kicks every day, when your baby is most active.</li>
                <li>Baby will usually be most active after you eat, when you exercise or move around, and in the late evening.</li>
                <li>To get started, sit with your feet up or lie on your side. Count each of your baby’s movements as one kick and tap the foot on our app until you reach 10 movements. After a few days you will begin to see a pattern for your baby (how long it takes you to get to ten).</li>
                <li>The American Congress of Obstetricians and Gynecologists (ACOG) recommend that you should feel at least 10 movements in two hours. Although, most babies will have 10 movements in roughly 30 minutes.</li>
                <li>If you don’t feel 10 movements during a 2 hour counting period, call your doctor immediately.</li>
            </ul>
            </br></br></br></br>";

        /// <summary>
        /// The base class's Configure fetches the label and button through these two overrides, so
        /// OnCreateView must have found the views before Configure runs.
        /// </summary>
        protected override TextView GetTimerLabel() => timerTxt;
        protected override Button GetTimerButton() => startTimerBtn;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.fragment_kickcounter, container, false);
            kickBtn = view.FindViewById<Button>(Resource.Id.kick_btn);
            startTimerBtn = view.FindViewById<Button>(Resource.Id.timerBtn);
            toolHelp = view.FindViewById<TextView>(Resource.Id.tv_Help);
            kickCountTxt = view.FindViewById<TextView>(Resource.Id.kickCnt);
            timerTxt = view.FindViewById<TextView>(Resource.Id.timer);

            // The help label becomes an icon because its text is drawn with the SimpleLineIcons
            // font loaded from the app's assets.
            toolHelp.Typeface = FontHelper.SimpleLineIcons(Context.Assets);
            toolHelp.Text = "\uE05D";
            startTimerBtn.Text = "Start Timer";

            // Paints the idle or active look to match Session as it stands when the view is
            // created.
            UpdateView();
            UpdateKickCountLabel();

            ((MainActivity)Activity).ChangeTitle("Kick Counter");
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            UpdateKickCountLabel();
            // A session parked by OnPause is restored only once. The timer restarts from its Start
            // time, and a new KickCounterSession copies its count, start and Id. The parked value
            // is then cleared, so a later resume doesn't restore it again.
            if (App.KickCounterSession != null)
            {
                ResumeSession(App.KickCounterSession.Start);

                // Only KickCount, Start and Id are copied; End stays unset, which is what
                // KickBtnClicked checks before counting.
                Session = new KickCounterSession
                {
                    KickCount = App.KickCounterSession.KickCount,
                    Start = App.KickCounterSession.Start,
                    Id = App.KickCounterSession.Id
                };

                UpdateView();
                UpdateKickCountLabel();
                App.KickCounterSession = null;
            }

            Messenger.Publish(new RefreshLogFilterContentMessage());
        }

        public override void OnPause()
        {
            base.OnPause();

            // Only a live session is parked; after a stop, Session is null and nothing is stored.
            if (Session != null)
            {
                App.KickCounterSession = Session;
            }
        }

        protected override void Configure()
        {
            base.Configure();
            kickBtn.Click += KickBtnClicked;
            toolHelp.Click += ToolHelpClicked;
        }

        protected override void Deconfigure()
        {
            base.Deconfigure();
            kickBtn.Click -= KickBtnClicked;
            toolHelp.Click -= ToolHelpClicked;
        }

        protected override void SessionCreated()
        {
            base.SessionCreated();
            UpdateView();
        }

        protected override void SessionEnded()
        {
            base.SessionEnded();
            UpdateView();
            UpdateKickCountLabel();
        }

        void KickBtnClicked(object sender, EventArgs e)
        {
            // A tap counts only while a session exists and has no End. Each tap is saved
            // immediately, so three taps cause three SaveSession calls.
            if (this.Session != null && !this.Session.End.HasValue)
            {
                this.Session.KickCount += 1;
                this.Service.SaveSession(this.Session);
                UpdateKickCountLabel();
            }
        }

        void UpdateView()
        {
            // Chooses between the idle and active looks from Session alone; setting
            // kickBtn.Clickable is what stops taps while idle.
            if (this.Session == null)
            {
                startTimerBtn.SetBackgroundResource(Resource.Drawable.button_start);
                startTimerBtn.SetTextColor(Context.GetColorResource(Resource.Color.colorPrimary));
                kickCountTxt.SetTextColor(Context.GetColorResource(Resource.Color.blueGrayLight));
                timerTxt.SetTextColor(Context.GetColorResource(Resource.Color.blueGrayLight));

                kickBtn.SetBackgroundResource(AppState.CurrentActivity.GetDrawableResource("kickButtonOff"));
                kickBtn.Clickable = false;
            }
            else
            {
                startTimerBtn.SetBackgroundResource(Resource.Drawable.button_cancel);
                startTimerBtn.SetTextColor(Context.GetColorResource(Resource.Color.colorAccentLight));
                kickCountTxt.SetTextColor(Context.GetColorResource(Resource.Color.colorSecondaryLight));
                timerTxt.SetTextColor(Context.GetColorResource(Resource.Color.colorSecondaryLight));

                kickBtn.SetBackgroundResource(AppState.CurrentActivity.GetDrawableResource("kickButtonEnabled"));
                kickBtn.Clickable = true;
            }
        }

        private void UpdateKickCountLabel()
        {
            // The label text comes from the service, which is also handed a null session after a
            // stop.
            this.kickCountTxt.Text = this.Service.GetKickCountLabel(this.Session);
        }

        void ToolHelpClicked(object sender, EventArgs e)
        {
            HelpModalFragment.NewInstance(null);
            HelpModalFragment frag = App.Resolve<HelpModalFragment>();
            frag.Initialize("Tool Help", HelperMarkup);

            // Any fragment already under the "dialog" tag is removed in the same transaction. The
            // transaction goes on the back stack before the help modal is shown under that tag.
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            Android.Support.V4.App.Fragment prev = FragmentManager.FindFragmentByTag("dialog");
            if (prev != null)
            {
                ft.Remove(prev);
            }
            ft.AddToBackStack(null);

            frag.Show(ft, "dialog");
        }
    }
}

/*
 * Contraction timer screen built on TimedSessionFragment, which uses the button and label handed
 * back by GetTimerButton and GetTimerLabel. OnCreateView inflates the layout, hosts a child log
 * fragment, loads saved sessions newest first and shows the service's status label. OnPause
 * stashes an in-progress session in App.ContractionSession, and OnResume resumes from its original
 * start time and then clears the stash. Starting or ending a session refreshes the status label
 * and publishes RefreshLogFilterContentMessage so the log reloads. The help icon opens
 * HelpModalFragment with HelperMarkup as its body.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    using System;
    using Android.Support.V4.App;
    using System.Collections.Generic;
    using System.Linq;
    using Cysarex.Pregnancy.Mobile.Droid.Messages;

    public class ContractionTimerFragment : TimedSessionFragment<ContractionSession, ContractionTimerService>
    {
        public ContractionTimerFragment(ContractionTimerService timedSessionService) : base(timedSessionService)
        {

        }
        LogFragment<ContractionSession> logFragment;
        Button startTimerBtn;
        TextView timerTxt;
        TextView toolHelp;
        TextView averageTxt;
        View view;
        FrameLayout logFrameLayout;

        List<ContractionSession> sessions;

        /// <summary>
        /// These return the views inflated in OnCreateView, so they are null before that method has
        /// run.
        /// </summary>
        protected override TextView GetTimerLabel()
        {
            return timerTxt;
        }
        protected override Button GetTimerButton()
        {
            return startTimerBtn;
        }

        /// <summary>
        /// This is the body of the "Tool Help" dialog, and the &lt;br /&gt; tags mark its paragraph
        /// breaks.
        /// </summary>
        protected override string HelperMarkup => @"When you feel a contraction beginning press the ""Start Timer"" button. When you no longer feel the contraction press the timer button again. 
                                           <br /><br />Simply repeat the process the next time you have another contraction. If you make a mistake, you can delete a contraction by clicking the record in the table and clicking the ""Delete"" button at the bottom of the details page. 
                                           <br /><br />The time from the beginning to the end of one contraction is call the duration. 
                                           <br /><br />The amount of time from the start of one contraction to the start of the next contraction is called the frequency or how far apart your contractions are.<br /><br /><br /><br /><br /><br />";

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.fragment_contraction_timer, container, false);
            startTimerBtn = view.FindViewById<Button>(Resource.Id.startTimerBtn);
            timerTxt = view.FindViewById<TextView>(Resource.Id.timerTxt);
            toolHelp = view.FindViewById<TextView>(Resource.Id.toolIcon);
            averageTxt = view.FindViewById<TextView>(Resource.Id.averageTxt);
            // The text below is a single icon-font glyph, which only renders as an icon once this
            // typeface is set.
            toolHelp.Typeface = FontHelper.SimpleLineIcons(Context.Assets);
            toolHelp.Text = "\ue05d";

            logFrameLayout = view.FindViewById<FrameLayout>(Resource.Id.logFrameLayout);
            logFragment = AddChildLogFragment<ContractionSession>(Resource.Id.logFrameLayout);
            startTimerBtn.Text = "Start Timer";
            Service.GetCurrentSession();
            
            // Sessions are sorted by Start descending, so index 0 is the most recent. SessionEnded
            // reloads this list in the same way.
            sessions = Mediator.Request(new GetItemsQuery<ContractionSession>()).OrderByDescending(t => t.Start).ToList();
            averageTxt.Text = Service.GetStatusLabel();

            ((MainActivity) Activity).ChangeTitle("Contraction Timer");

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // A session stashed by OnPause is restored here. Only Frequency, Start and Id are
            // copied into a fresh Session, and the stash is cleared so it is restored only once.
            if (App.ContractionSession != null)
            {
                ResumeSession(App.ContractionSession.Start);
                Session = new ContractionSession
                {
                    Frequency = App.ContractionSession.Frequency,
                    Start = App.ContractionSession.Start,
                    Id = App.ContractionSession.Id
                };
                App.ContractionSession = null;
            }

            // Any exception from GetStatusLabel is swallowed, which leaves averageTxt showing its
            // previous text.
            try
            { averageTxt.Text = Service.GetStatusLabel(); ;
            }
            catch { }

            Messenger.Publish(new RefreshLogFilterContentMessage { });
        }
        public override void OnPause()
        {
            base.OnPause();
            // The stash is written only while a session is running. Otherwise
            // App.ContractionSession keeps its value, which is null after OnResume has cleared it.
            if (Session != null)
            {
                App.ContractionSession = Session;
            }
        }

        /// <summary>
        /// The Click handler is attached here and detached in Deconfigure, so the two calls must
        /// stay paired or it would fire more than once.
        /// </summary>
        protected override void Configure()
        {
            base.Configure();
            toolHelp.Click += ToolHelpClicked;
        }

        protected override void Deconfigure()
        {
            base.Deconfigure();
            toolHelp.Click -= ToolHelpClicked;
        }

        void ToolHelpClicked(object sender, EventArgs e)
        {
            var dialog = HelpModalFragment.NewInstance(null);
            var frag = App.Resolve<HelpModalFragment>();
            frag.Initialize("Tool Help", HelperMarkup);

            // An existing "dialog" fragment is removed first, so only one dialog with that tag is
            // shown. The back-stack entry lets Back dismiss it.
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            Fragment prev = FragmentManager.FindFragmentByTag("dialog");
            if (prev != null)
                ft.Remove(prev);
            ft.AddToBackStack(null);
            frag.Show(ft, "dialog");
        }

        protected override void SessionCreated()
        {
            base.SessionCreated();
            averageTxt.Text = Service.GetStatusLabel();
            Messenger.Publish(new RefreshLogFilterContentMessage { });
        }

        protected override void SessionEnded()
        {
            base.SessionEnded();
            // The list is reloaded from the store so it includes the session that just ended.
            sessions = Mediator.Request(new GetItemsQuery<ContractionSession>()).OrderByDescending(t => t.Start).ToList(); ;
            averageTxt.Text = Service.GetStatusLabel();
            Messenger.Publish(new RefreshLogFilterContentMessage());
        }
    }
}

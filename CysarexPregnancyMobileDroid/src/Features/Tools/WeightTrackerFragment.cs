/*
 * A weight tracker screen with current-weight, weight-change and pre-pregnancy labels above a
 * child log fragment placed in the log frame layout, plus a button for adding a log. Each label
 * refresh first reloads logs from WeightTrackerService and then reads its three label strings. A
 * refresh runs on configure, on resume and after a modal save. Adding a log opens the modal on a
 * new entry dated now, and after the save a refresh message tells log views to reload.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using System;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Droid.Messages;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    public class WeightTrackerFragment : ToolFragment<WeightLog>
    {
        private readonly IToolModalHandler<WeightLog> modalHandler;
        private readonly WeightTrackerService service;
        private LogFragment<WeightLog> logFragment;
        private TextView weightTxt;
        private TextView weightChangeTxt;
        private TextView prePregnancyTxt;
        private Button addLogBtn;
        private FrameLayout logFrameLayout;
        private View view;

        public WeightTrackerFragment(IToolModalHandler<WeightLog> modalHandler, WeightTrackerService service)
        {
            this.modalHandler = modalHandler;
            this.service = service;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.weight_tracker, container, false);
            addLogBtn = view.FindViewById<Button>(Resource.Id.weight_tracker_add_log_btn);
            weightTxt = view.FindViewById<TextView>(Resource.Id.weight_tracker_currentweight_txt);
            weightChangeTxt = view.FindViewById<TextView>(Resource.Id.weight_tracker_weightchange_txt);
            prePregnancyTxt = view.FindViewById<TextView>(Resource.Id.weight_tracker_prepregnancy_txt);
            logFrameLayout = view.FindViewById<FrameLayout>(Resource.Id.log_framelayout);

            // The child log list fills the log frame layout inside this view.
            logFragment = AddChildLogFragment<WeightLog>(Resource.Id.log_framelayout);

            addLogBtn.Text = "Add Weight Log";

            // Logs are loaded as the view is built, and UpdateStatusLabels reloads them again
            // before every label read.
            service.LoadWeightLogs();
            ((MainActivity)Activity).ChangeTitle("Weight Tracker");

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            UpdateStatusLabels();
        }

        protected override void Configure()
        {
            base.Configure();
            logFragment = App.Resolve<LogFragment<WeightLog>>();

            UpdateStatusLabels();
            addLogBtn.Click += AddLogBtnClicked;
        }

        protected override void Deconfigure()
        {
            base.Deconfigure();

            addLogBtn.Click -= AddLogBtnClicked;
        }

        private void AddLogBtnClicked(object sender, EventArgs e)
        {
            // Nothing is stored here: the entry only carries the current UTC time into the modal,
            // and no cancel callback is given.
            var weightLog = new WeightLog
            {
                DateRecorded = DateTime.UtcNow
            };

            OpenModal(modalHandler, weightLog, AfterSave);
        }

        private void AfterSave()
        {
            // Tells log views to reload, then recomputes the three labels from freshly loaded
            // logs.
            Messenger.Publish(new RefreshLogFilterContentMessage());
            UpdateStatusLabels();
        }

        private void UpdateStatusLabels()
        {
            // Reloading first makes the labels reflect logs saved since the last load, such as one
            // just added through the modal.
            service.LoadWeightLogs();
            weightTxt.Text = service.GetLastLabel();
            weightChangeTxt.Text = service.GetStatusLabel();
            prePregnancyTxt.Text = service.GetPrePregnancyWeightLabel();
        }
    }
}

/*
 * Hosts a log table under a row of segment buttons, one per baby. The number of babies comes from
 * a stored form answer, and each button takes the filter at the same index in the log
 * configuration. Clicking a button highlights it, applies its filter and refreshes the child log
 * fragment. The child is resolved from the container and given this same configuration object, so
 * it sees the filter changes made here when it reloads. currentLog remembers the chosen segment so
 * it is highlighted again when the view is rebuilt.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using System.Collections.Generic;
using Android.Graphics;
using System;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.Logs
{
    /// <summary>
    /// T carries the same constraints as LogFragment&lt;T&gt;, so the same type argument can be
    /// passed to the child fragment.
    /// </summary>
    public class LogFilterFragment<T> : BaseFragment where T : class, Cysarex.Pregnancy.Mobile.Core.Data.ISortableIdentifiable<T>, new()
    {
        readonly ILogConfiguration<T> logConfiguration;
        LogFragment<T> logFragment;
        LinearLayout buttonContainer;
        List<Button> buttons;
        /// <summary>
        /// Index of the selected segment button; it starts at 0, so the first segment is
        /// highlighted at first.
        /// </summary>
        int currentLog;


        public LogFilterFragment(ILogConfiguration<T> logConfiguration)
        {
            this.logConfiguration = logConfiguration;
            currentLog = 0;
        }

        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Cysarex.Pregnancy.Mobile.Droid.Resource.Layout.fragment_log_container, container, false);
            buttonContainer = view.FindViewById<LinearLayout>(Cysarex.Pregnancy.Mobile.Droid.Resource.Id.buttonContainer);
            // A new list is made on every view build, so ResetAllButtons runs over an empty list
            // here and only buttons of the current view are kept.
            buttons = new List<Button>();
            ResetAllButtons();
            AddSegmentButtons();
            AddLogFragment();
            // Highlights the remembered segment. This needs at least currentLog + 1 buttons, so a
            // baby count of 0 makes this index throw.
            buttons[currentLog].SetBackgroundResource(Resource.Drawable.SegmentHighlightedBackground);
            buttons[currentLog].SetTextColor(new Android.Graphics.Color(ColorHelper.GetColorResource(Context, Resource.Color.colorBackground)));
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        private void AddSegmentButtons()
        {
            // A weight of 1 on each button splits the container width evenly among the segments.
            var buttonParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            {
                Weight = 1f
            };

            //Find out how many babies are there
            var answer = (Mediator.Request<string>(new GetFormResponseQuery("number-of-babies")));
            // The answer is stored as text. Convert.ToInt32 gives 0 for null and throws on text
            // that is not a number. Filters must have at least this many entries, because filter i
            // is read for each baby.
            Int32 numberOfBabies = System.Convert.ToInt32(answer);
            // Text size scales with screen width: a 1080 px wide screen gives 27 px, which is then
            // converted to display points for TextSize.
            int textSize = (Resources.DisplayMetrics.WidthPixels / 40);
            for (int i = 0; i < numberOfBabies; i++){
                // Declared inside the loop, so each click handler captures its own filter and its
                // own button.
                var logFilter = logConfiguration.Filters[i];

                var button = new Button(Context)
                {
                    LayoutParameters = buttonParams,
                    TextSize = PixelHelper.DisplayPointsFromPixels(Context, textSize),
                    Text = logFilter.Name
                };
                buttons.Add(button);

                button.SetBackgroundResource(Resource.Drawable.SegmentNormalBackground);
                button.SetTextColor(new Android.Graphics.Color(ColorHelper.GetColorResource(Context, Resource.Color.colorPrimary)));
                button.SetAllCaps(false);

                buttonContainer.AddView(button);

                // The tag holds the segment index as a string, and the click handler parses it
                // back into currentLog.
                button.Tag = i.ToString();
                button.Click += (object sender, EventArgs args) =>
                {
                    ResetAllButtons();
                    button.SetBackgroundResource(Resource.Drawable.SegmentHighlightedBackground);
                    button.SetTextColor(new Android.Graphics.Color(ColorHelper.GetColorResource(Context, Resource.Color.colorBackground)));
                    logConfiguration.AppliedFilter = logFilter;
                    // Refresh reloads from the mediator using AppliedFilter, so the filter is set
                    // before this call.
                    logFragment.Refresh();
                    currentLog = System.Convert.ToInt32(button.Tag.ToString());
                };
            }
        }

        private void ResetAllButtons()
        {
            foreach (var item in buttons)
            {
                item.SetBackgroundResource(Resource.Drawable.SegmentNormalBackground);
                item.SetTextColor(new Android.Graphics.Color(ColorHelper.GetColorResource(Context, Resource.Color.colorPrimary)));
            }
        }

        private void AddLogFragment()
        {
            // The fragment comes from the container, and its configuration is then replaced with
            // this fragment's instance, so both share AppliedFilter.
            logFragment = App.Resolve<LogFragment<T>>();
            logFragment.SetConfiguration(logConfiguration);
            ChildFragmentManager.BeginTransaction()
                                .Replace(Cysarex.Pregnancy.Mobile.Droid.Resource.Id.frame_log, logFragment)
                                .Commit();
        }
    }
}

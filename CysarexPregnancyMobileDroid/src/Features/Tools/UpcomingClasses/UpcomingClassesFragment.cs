/*
 * Lists upcoming classes and opens the details of the one tapped. A loading dialog appears as the
 * view is built, and the class API fills the list through ClassesLoaded. ClassesLoaded sorts the
 * classes by topic name and each class's sessions by start date, then binds ClassListAdapter to
 * that same list. A tap turns the class into HTML markup through the mediator, logs an analytics
 * event and publishes a message that swaps in an HtmlContentFragment. The classes field stays null
 * until the API callback runs.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Envoc.Core.Common.Mediator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cysarex.Pregnancy.Mobile.Core.Logging;
using Cysarex.Pregnancy.Mobile.Core.Features.Classes;
using Cysarex.Pregnancy.Mobile.Core.Network;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.UpcomingClasses
{
    public class UpcomingClassesFragment : BaseFragment
    {
        private readonly IClassApiService classApiService;
        private readonly IAnalyticsLogger analyticsLogger;

        /// <summary>
        /// This sorted list is shared with the adapter, so a row position indexes it directly in
        /// HandleItemClick.
        /// </summary>
        private List<ClassDto> classes;
        private ListView listView;
        private ProgressDialog progress;

        public UpcomingClassesFragment(IClassApiService classApiService, IAnalyticsLogger analyticsLogger)
        {
            this.classApiService = classApiService;
            this.analyticsLogger = analyticsLogger;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            progress = ProgressView.ShowLoading(Activity);

            var view = inflater.Inflate(Resource.Layout.upcoming_classes, container, false);
            listView = view.FindViewById<ListView>(Resource.Id.upcoming_classes_listview);
            // after the list is found: a quick answer fills it before this returns. Offline or failed, ClassesLoaded
            // never runs: the spinner (not cancelable) must not stay
            classApiService.GetClasses(ClassesLoaded).ContinueWith(task => { if (classes == null) progress.Dismiss(); });

            ((MainActivity)Activity).ChangeTitle("Upcoming Classes");

            return view;
        }

        protected override void Configure()
        {
            listView.ItemClick += HandleItemClick;
        }

        protected override void Deconfigure()
        {
            listView.ItemClick -= HandleItemClick;
        }

        private async void ClassesLoaded(ClassResult result)
        {
            // For example, topics "Nursing" and "Birth" become "Birth", "Nursing". Each class's
            // sessions are put in start-date order before any details markup is built from the
            // class.
            classes = result.Response.OrderBy(x => x.TopicName).ToList();

            foreach(var item in classes)
            {
                item.Sessions = item.Sessions.OrderBy(x => x.StartDate).ToList(); 
            }

            listView.Adapter = new ClassListAdapter(this.Context, classes);
            listView.FastScrollEnabled = true;
            // Dismissal waits half a second after binding, on a background task. Because classes
            // is already set by then, the ContinueWith in OnCreateView skips its own dismiss.
            await Task.Run(() =>
            {
                System.Threading.Thread.Sleep(500);
                return true;
            });
            progress.Dismiss();
        }

        private void HandleItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var clazz = classes[e.Position];
            var result = Mediator.Execute(new ClassDetailsMarkupCommand(clazz));

            // When the markup command reports errors, nothing is logged and no navigation happens.
            if (!result.HasErrors)
            {
                analyticsLogger.LogEvent("Class_Selected", "Topic", clazz.TopicName);

                var htmlProps = new HtmlProperties()
                {
                    Type = "HTML",
                    Markup = result.Result
                };

                var fragment = App.Resolve<HtmlContentFragment>();
                fragment.Initialize(htmlProps, null);
                Messenger.Publish(new SwitchTabContentFragmentMesssage(fragment));
            }
        }
    }
}

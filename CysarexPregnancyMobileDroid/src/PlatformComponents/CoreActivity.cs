/*
 * Base of every activity: keeps AppState.CurrentActivity pointing at the activity in front, and
 * holds the activity's messenger subscriptions until it pauses (as BaseFragment does).
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V7.App;
using Envoc.Core.Common.PubSub;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;

namespace Cysarex.Pregnancy.Mobile.Droid.PlatformComponents
{
    /// <summary>
    /// Both OnCreate and OnResume set AppState.CurrentActivity, because returning to an activity
    /// runs only OnResume. OnPause drops every subscription, so one made in OnCreate is gone after
    /// the first pause.
    /// </summary>
    public class CoreActivity : AppCompatActivity
    {
        readonly IMessenger messenger = App.Resolve<IMessenger>();
        /// <summary>
        /// Holds what Subscribe added; OnPause unsubscribes each one and then clears the list, so
        /// the next resume starts from empty.
        /// </summary>
        readonly List<ISubscription> subscriptions = new List<ISubscription>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            AppState.CurrentActivity = this;
        }

        protected override void OnResume()
        {
            base.OnResume();
            AppState.CurrentActivity = this;
        }

        protected override void OnPause()
        {
            base.OnPause();

            foreach (var subscription in subscriptions)
            {
                messenger.Unsubscribe(subscription);
            }

            subscriptions.Clear();
        }

        /// <summary>
        /// The subscription is returned to the caller and also recorded, so OnPause will remove it.
        /// </summary>
        protected Subscription<T> Subscribe<T>(Action<T> action)
        {
            var subscription = messenger.Subscribe(this, action);
            subscriptions.Add(subscription);
            return subscription;
        }
    }
}

/*
 * Sends analytics events, screen names and user properties to Firebase Analytics. The instance is
 * looked up from AppState.CurrentActivity on every use, and when there is no current activity each
 * call does nothing.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Firebase.Analytics;
using Cysarex.Pregnancy.Mobile.Core.Logging;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using AndroidApp = Android.App.Application;
namespace Cysarex.Pregnancy.Mobile.Droid.PlatformServices
{
    public class FirebaseLogger : IAnalyticsLogger
    {
        /// <summary>
        /// This is null whenever no activity is current, which is why every call below uses ?. and
        /// drops the event silently.
        /// </summary>
        private FirebaseAnalytics firebaseAnalytics
        {
            get
            {
                return AppState.CurrentActivity != null ? FirebaseAnalytics.GetInstance(AppState.CurrentActivity) : null;
            }
        }

        public void LogEvent(string item)
        {
            firebaseAnalytics?.LogEvent(item, null);
        }

        /// <summary>
        /// If key or value is null, the event is logged with no parameters. A one-argument call
        /// resolves to the overload above, because C# prefers the candidate that needs no defaulted
        /// parameters.
        /// </summary>
        public void LogEvent(string item, string key = null, string value = null)
        {
            if (key == null || value == null)
            {
                LogEvent(item);
            }
            else
            {
                Bundle bundle = new Bundle();
                bundle.PutString(key, value);
                firebaseAnalytics?.LogEvent(item, bundle);
            }
        }

        /// <summary>
        /// Each pair becomes a string parameter on the event. The variables argument must not be
        /// null, or the foreach throws.
        /// </summary>
        public void LogEvent(string item, IDictionary<string, string> variables)
        {
            Bundle bundle = new Bundle();
            foreach (var pair in variables)
            {
                bundle.PutString(pair.Key, pair.Value);
            }

            firebaseAnalytics?.LogEvent(item, bundle);
        }

        public void SetScreen(string screenName)
        {
            firebaseAnalytics?.SetCurrentScreen(AppState.CurrentActivity, screenName, null);
        }

        public void SetUserProperty(string name, string value)
        {
            firebaseAnalytics?.SetUserProperty(name, value);
        }
    }
}

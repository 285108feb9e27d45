/*
 * Records analytics events, either bare, with one key and value, or with a dictionary of values,
 * plus user properties and the current screen.
 */
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Mobile.Core.Logging
{
    public interface IAnalyticsLogger
    {
        void LogEvent(string item);
        /// <summary>
        /// A call with only an item binds to the one-parameter overload, because C# prefers the
        /// overload that fills no defaults.
        /// </summary>
        void LogEvent(string item, string key = null, string value = null);
        void LogEvent(string item, IDictionary<string, string> variables);
        void SetUserProperty(string name, string value);
        void SetScreen(string screenName);
    }
}

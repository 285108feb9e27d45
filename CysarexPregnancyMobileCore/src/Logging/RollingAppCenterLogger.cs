/*
 * Writes each error and tracking event both to the in-memory rolling log inherited from
 * RollingLogger and to App Center Analytics as a named event.
 */
using Microsoft.AppCenter.Analytics;
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Mobile.Core.Logging
{
    public class RollingAppCenterLogger : RollingLogger, IRollingAppCenterLogger
    {
        public void LogError(string error)
        {
            this.Log(error);
            // Errors reach analytics as an "Exception" event, with the text under an "Error"
            // property.
            Analytics.TrackEvent("Exception", new Dictionary<string, string> { { "Error", error } });
        }

        public void Track(string item, string key = null, string value = null)
        {
            this.Log("[Tracking] " + item + (key != null ? " Key: " + key + ", Value: " + value : string.Empty));
            // Without a key, the event still carries one property whose name and value are both
            // empty.
            Analytics.TrackEvent(item, new Dictionary<string, string> { { key ?? string.Empty, value ?? string.Empty } });
        }

        public void Track(string item, IDictionary<string, string> variables)
        {
            this.Log("[Tracking] " + item);
            foreach (var variable in variables)
                this.Log("     [Tracking] Key: " + variable.Key + ", Value: " + variable.Value);
            Analytics.TrackEvent(item, variables);
        }
    }
}

// Stands in for the Microsoft.AppCenter.Analytics package (its Xamarin build needs a device and an App Center
// account): there is no App Center here, so tracked events are dropped.
using System.Collections.Generic;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
        }
    }
}

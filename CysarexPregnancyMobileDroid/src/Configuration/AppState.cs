/*
 * The process-wide Android objects: the Application (set by CoreApplication) and the activity in
 * front (kept current by CoreActivity).
 */
using Android.App;

namespace Cysarex.Pregnancy.Mobile.Droid.Configuration
{
    public static class AppState
    {
        public static Application Application { get; set; }

        public static Activity CurrentActivity { get; set; }
    }
}

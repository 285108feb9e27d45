namespace Cysarex.Pregnancy.Mobile.Droid.Helpers
{
    /// <summary>
    /// Whether an open log has already been told to refresh after a delete-all.
    /// </summary>
    public static class LogRefreshHelper
    {
        static bool logRefresh;

        public static bool GetLogRefresh() => logRefresh;

        public static void SetLogRefresh(bool refresh) => logRefresh = refresh;
    }
}

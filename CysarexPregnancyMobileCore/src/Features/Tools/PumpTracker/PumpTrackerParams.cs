/*
 * String constants holding the two tab captions for the pump tracker.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker
{
    public static class PumpTrackerParams
    {
        public const string SessionTabName = "Add Pumping Session";
        public const string LogTabName = "View History";
    }
}

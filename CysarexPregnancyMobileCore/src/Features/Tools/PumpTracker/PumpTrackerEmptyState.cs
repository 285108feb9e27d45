/*
 * Supplies the image, message and button text shown while the breast pumping log has no sessions;
 * ShowModal is false here.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker
{
    public class PumpTrackerEmptyState : IEmptyState<PumpTrackerSession>
    {
        public string ImageName => "breastPumpingLog";
        public string Message => "Use this tool to time your breast pumping sessions and log how much you pumped.";
        public string ButtonText => "Go to Breast Pumping Log";
        public bool ShowModal => false;
    }
}

/*
 * Fixed values for the weight logs' empty state: an image name, a message, a button text and
 * ShowModal set to false.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker
{
    public class WeightTrackerEmptyState : IEmptyState<WeightLog>
    {
        public string ImageName => "weightTracker";
        public string Message => "Use this tool to track your weight throughout your pregnancy.";
        public string ButtonText => "Go to Weight Tracker";
        public bool ShowModal => false;
    }
}

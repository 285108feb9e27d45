/*
 * Supplies the fixed image name, message and button caption for a feeding log that has no entries,
 * with ShowModal set to false.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding
{
    public class FeedingLogEmptyState : IEmptyState<FeedingSession>
    {
        public string ImageName => "breastfeedingLog";
        public string Message => "Use this tool to log and track your baby’s feeding times.";
        public string ButtonText => "Add Feeding Entry";
        public bool ShowModal => false;
    }
}

/*
 * Sets up the pumping session modal with start and end date inputs and two text inputs for the
 * amounts in ounces. Each input is bound to a session property; the amounts are string properties,
 * so they are kept as text rather than numbers.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker
{
    public class PumpTrackerModalHandler : ToolModalHandler<PumpTrackerSession>
    {
        public PumpTrackerModalHandler(IAsyncMediator mediator) : base(mediator)
        {
            AddDateInput(x => x.Start, "Start", true);
            AddDateInput(x => x.End, "End", true);
            AddTextInput(x => x.AmountLeftBreast, "Amount Left Breast (oz)", true);
            AddTextInput(x => x.AmountRightBreast, "Amount Right Breast (oz)", true);
        }

        public override string GetTitle()
        {
            return "Pumping Session";
        }
    }
}

/*
 * Edit form for a contraction with only Start and End as date inputs. The title is always the edit
 * wording, whether or not the item is new.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer
{
    public class ContractionTimerModalHandler : ToolModalHandler<ContractionSession>
    {
        public ContractionTimerModalHandler(IAsyncMediator mediator) : base(mediator)
        {
            AddDateInput(x => x.Start, "Start", true);
            AddDateInput(x => x.End, "End", true);
        }

        public override string GetTitle()
        {
            return "Edit Contraction Session";
        }
    }
}

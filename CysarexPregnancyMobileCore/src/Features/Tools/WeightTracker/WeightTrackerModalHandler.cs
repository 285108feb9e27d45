/*
 * Builds the add and edit form for one weight log: a date input for DateRecorded and a text input
 * for Amount, a title that depends on whether the item's Id is still 0, a check that the amount is
 * positive, and saving by sending SaveWeightLogCommand through the mediator.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker
{
    public class WeightTrackerModalHandler : ToolModalHandler<WeightLog>
    {
        public WeightTrackerModalHandler(IAsyncMediator mediator) : base(mediator)
        {
            AddDateInput(x => x.DateRecorded, "Date", false);
            AddTextInput(x => x.Amount, "Weight (lbs)", true);
        }

        public override string GetTitle()
        {
            return ModalItem.Id == 0 ? "Add Weight Log" : "Edit Weight Log";
        }

        public override bool IsValid()
        {
            return ModalItem == null || ModalItem.Amount > 0;
        }

        public override void Save()
        {
            Mediator.Execute(new SaveWeightLogCommand(ModalItem));
        }
    }
}

/*
 * Modal for adding or editing a medication, with three text inputs bound to the item's fields.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.ApprovedMedication
{
    public class MedicationModalHandler : ToolModalHandler<Medication>
    {
        public MedicationModalHandler(IAsyncMediator mediator) : base(mediator)
        {
            AddTextInput(x => x.Name, "Name", false);
            AddTextInput(x => x.Reason, "Reason", false);
            AddTextInput(x => x.Instructions, "Instructions", false);
        }

        public override string GetTitle()
        {
            // An Id of zero is treated as a new item, and any other value as an edit.
            return ModalItem.Id == default(int) ? "Add Medication" : "Edit Medication";
        }

        public override bool IsValid()
        {
            // A null item counts as valid, while an existing item needs a non-empty Name.
            return ModalItem == null ? true : !string.IsNullOrEmpty(ModalItem.Name);
        }
    }
}

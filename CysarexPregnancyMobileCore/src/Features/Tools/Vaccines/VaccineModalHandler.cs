/*
 * Sets up the family vaccine modal with two text inputs and a date input. It titles the modal by
 * whether the item is new, and it needs both names filled before the item counts as valid.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Vaccines
{
    public class VaccineModalHandler : ToolModalHandler<Vaccine>
    {
        public VaccineModalHandler(IAsyncMediator mediator) : base(mediator)
        {
            AddTextInput(x => x.Name, "Family Member", false);
            AddTextInput(x => x.VaccineName, "Vaccine", false);
            AddDateInput(x => x.Date, "Date", false);
        }

        public override string GetTitle()
        {
            // An Id of 0 means the item has not been stored yet, because stored Ids are
            // auto-increment keys.
            return ModalItem.Id == 0 ? "Add Family Vaccine" : "Edit Family Vaccine";
        }

        public override bool IsValid()
        {
            // With no item loaded the modal counts as valid, and the date is never required.
            return ModalItem == null || (!string.IsNullOrEmpty(ModalItem.Name) && !string.IsNullOrEmpty(ModalItem.VaccineName));
        }
    }
}

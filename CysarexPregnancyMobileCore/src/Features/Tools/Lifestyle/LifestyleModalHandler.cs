/*
 * Add and edit dialog for lifestyle changes, with title and description text fields and a date
 * field that has no time part.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Lifestyle
{
    public class LifestyleModalHandler : ToolModalHandler<LifestyleChange>
    {
        public LifestyleModalHandler(IAsyncMediator mediator) : base(mediator)
        {
            AddTextInput(x => x.Title, "Title");
            AddTextInput(x => x.Description, "Description");
            AddDateInput(x => x.Date, "Date", includeTime: false);
        }

        public override string GetTitle()
        {
            // An Id of 0 is the default for an item that has not been given its auto-incremented
            // key yet, so such an item gets the add title.
            return ModalItem.Id == 0 ? "Add Healthy Lifestyle Change" : "Edit Healthy Lifestyle Change";
        }

        public override bool IsValid()
        {
            // Title is required; a missing ModalItem counts as valid.
            return ModalItem == null || !string.IsNullOrEmpty(ModalItem.Title);
        }
    }
}

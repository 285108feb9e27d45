/*
 * Add or edit form for a baby name. It has free-text name and meaning, a type picked from the
 * NameType names, and two checkboxes for still-in-running and favorite status.
 */
using System.Collections.Generic;

using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Shared.Common;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.FavoriteNames
{
    public class FavoriteNameModalHandler : ToolModalHandler<FavoriteName>
    {
        public FavoriteNameModalHandler(IAsyncMediator mediator) : base(mediator)
        {
            AddTextInput(x => x.Name, "Name", false);
            AddRadioInput(x => x.Type, "Name Type", GetNameTypes());
            AddTextInput(x => x.Meaning, "Name Meaning", false);
            AddCheckboxInput(x => x.InRunning, "Is the name still in the running?");
            AddCheckboxInput(x => x.IsFavorite, "Is this a favorite name?");
        }

        public override string GetTitle()
        {
            // New items get a generic title; saved ones use the name itself as the title.
            return ModalItem.Id == 0 ? "Add Name" : ModalItem.Name;
        }

        public override bool IsValid()
        {
            // No item counts as valid; otherwise only a non-empty name is required.
            return ModalItem != null ? !string.IsNullOrEmpty(ModalItem.Name) : true;
        }

        private List<string> GetNameTypes()
        {
            return typeof(NameType).StringList();
        }

        public override string GetReadOnlyValue(InputProperties inputProps)
        {
            // For read-only display, checkbox values pass through FormHelper.FormatResponse, while
            // every other input type shows the base text unchanged.
            if (inputProps.Type == "Checkbox Input")
            {
                return FormHelper.FormatResponse(inputProps, base.GetReadOnlyValue(inputProps));
            }
            return base.GetReadOnlyValue(inputProps);
        }
    }
}

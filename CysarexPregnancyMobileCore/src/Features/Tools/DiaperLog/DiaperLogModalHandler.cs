/*
 * Form for adding a missed diaper change or editing one. It has a date and a type picked from the
 * DiaperChangeType names, and its title depends on whether the item has an Id yet.
 */
using System;

using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Shared.Common;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class DiaperLogModalHandler : ToolModalHandler<DiaperChange>
    {
        public DiaperLogModalHandler(IAsyncMediator mediator) : base(mediator)
        {
            AddDateInput(x => x.Date, "Date", true);

            AddRadioInput(x => x.Type, "Type", typeof(DiaperChangeType).StringList());
        }

        public override string GetTitle()
        {
            return ModalItem.Id == 0 ? "Add Missed Diaper Change" : "Edit Diaper Change";
        }

        public override bool IsValid()
        {
            // A type must be chosen, and Date may be at most ten seconds past the current UTC
            // time.
            return ModalItem.Type != null && ModalItem.Date <= DateTime.UtcNow.AddSeconds(10);
        }
    }
}

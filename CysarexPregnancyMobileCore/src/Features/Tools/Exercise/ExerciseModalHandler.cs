/*
 * Add or edit form for an exercise entry with date, activity and minutes inputs.
 */
using System;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Exercise
{
    public class ExerciseModalHandler : ToolModalHandler<ExerciseSession>
    {
        public ExerciseModalHandler(IAsyncMediator mediator) : base(mediator)
        {
            AddDateInput(x => x.Date, "Date", true);
            AddTextInput(x => x.Activity, "Activity", false);
            AddTextInput(x => x.Minutes, "Duration (minutes)", true);
        }

        public override string GetTitle()
        {
            return ModalItem.Id == 0 ? "Add Exercise Log" : "Edit Exercise Log";
        }

        public override bool IsValid()
        {
            // With no item loaded it reports valid. Otherwise Activity must be non-empty and Date
            // later than DateTime.MinValue, while Minutes is not checked.
            return ModalItem != null ? !string.IsNullOrEmpty(ModalItem.Activity) && ModalItem.Date > DateTime.MinValue : true;
        }
    }
}

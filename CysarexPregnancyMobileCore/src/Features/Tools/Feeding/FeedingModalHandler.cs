/*
 * Add or edit form for a feeding session whose inputs depend on the item. The inputs are added in
 * SetModalItem rather than the constructor, so the item must be set before the form has any
 * fields. Bottle sessions get one method from the bottle sources and an amount. Breast sessions
 * get first and last side, minutes per breast and a both-sides checkbox.
 */
using System;

using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding
{
    public class FeedingModalHandler : ToolModalHandler<FeedingSession>
    {
        public FeedingModalHandler(IAsyncMediator mediator) : base(mediator)
        {
        }

        public override void SetModalItem(FeedingSession item)
        {
            base.SetModalItem(item);
            // A null item still reaches the base method but adds no inputs.
            if (item == null) return;

            AddDateInput(x => x.Start, "Start", true);
            AddDateInput(x => x.End, "End", true);
            // For bottle feeds FirstSource holds the bottle method, and LastSource has no input in
            // this branch.
            if (item.IsBottleSession)
            {
                AddRadioInput(x => x.FirstSource, "Method", FeedingSessionSource.BottleFeedingSources);
                AddTextInput(x => x.AmountBottle, "Amount", false);
            }
            else
            {
                AddRadioInput(x => x.FirstSource, "First Method", FeedingSessionSource.BreastFeedingSources);
                AddRadioInput(x => x.LastSource, "Last Method", FeedingSessionSource.BreastFeedingSources);
                AddTextInput(x => x.MinutesLeftBreast, "Min Left Breast", true);
                AddTextInput(x => x.MinutesRightBreast, "Min Right Breast", true);
                AddCheckboxInput(x => x.FedOnBothSides, "Fed On Both Sides?");
            }

            AddTextInput(x => x.Notes, "Notes", false);
        }

        public override string GetTitle()
        {
            return ModalItem.Id == 0 ? "Add Feeding Log" : "Edit Feeding Log";
        }

        /// <summary>
        /// Only Start is checked: it may be at most ten seconds past the current UTC time.
        /// </summary>
        public override bool IsValid()
        {
            //This tool has no required fields
            return ModalItem.Start <= DateTime.UtcNow.AddSeconds(10);
        }

        public override string GetReadOnlyValue(InputProperties inputProps)
        {
            if (inputProps.Type == "Checkbox Input")
            {
                return FormHelper.FormatResponse(inputProps, base.GetReadOnlyValue(inputProps));
            }
            return base.GetReadOnlyValue(inputProps);
        }

        /// <summary>
        /// Cancel only clears the form contents and does not call the base method.
        /// </summary>
        public override void Cancel()
        {
            ClearContents();
        }
    }
}

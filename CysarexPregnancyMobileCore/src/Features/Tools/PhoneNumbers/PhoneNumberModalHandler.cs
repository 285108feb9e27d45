/*
 * Builds the add/edit form for a phone number with three text inputs. The form is titled by
 * whether the item already has an Id, and its read-only number display becomes a call link. It is
 * only valid when a number is filled in.
 */
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhoneNumbers
{
	public class PhoneNumberModalHandler : ToolModalHandler<PhoneNumber>
	{
		public PhoneNumberModalHandler(IAsyncMediator mediator)
			: base(mediator)
		{
			AddTextInput(x => x.Title, "Title", false);
			AddTextInput(x => x.Name, "Name", false);
			AddTextInput(x => x.Number, "Phone Number", false);
		}

		public override string GetTitle()
		{
			// Id 0 means the record has not been inserted yet, because the auto-increment key is
			// set only on insert.
			return ModalItem.Id != 0
				? "Edit Number"
				: "Add Number";
		}

		public override string GetReadOnlyValue(InputProperties inputProps)
		{
			var readOnlyValue = base.GetReadOnlyValue(inputProps);

			// Compares against the same text used as the label in the constructor, so the two must
			// change together. The data-call attribute gets the raw value, while the link text
			// gets the formatted one.
			if (inputProps.Key == "Phone Number")
				readOnlyValue = $"<a data-call='{readOnlyValue}'>{readOnlyValue.FormatPhoneNumber()}</a>";

			return readOnlyValue;
		}

		public override bool IsValid()
		{
			// A missing item counts as valid.
			if (ModalItem == null)
				return true;

			return !string.IsNullOrEmpty(ModalItem.Number);
		}
	}
}

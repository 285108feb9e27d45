/*
 * Builds the add/edit form for a prenatal test with one date input and two text inputs. The form
 * is titled Edit or Add by whether the Id is nonzero, and it is accepted only when a test name is
 * given.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalTests
{
	public class PrenatalTestModalHandler : ToolModalHandler<PrenatalTest>
	{
		public PrenatalTestModalHandler(IAsyncMediator mediator)
			: base(mediator)
		{
			AddDateInput(x => x.Date, "Date", false);
			AddTextInput(x => x.TestName, "Test", false);
			AddTextInput(x => x.Result, "Result", false);
		}

		public override string GetTitle()
		{
			return ModalItem.Id != 0
				? "Edit Prenatal Test"
				: "Add Prenatal Test";
		}

		public override bool IsValid()
		{
			// A null item is treated as valid.
			if (ModalItem == null)
				return true;

			return !string.IsNullOrEmpty(ModalItem.TestName);
		}
	}
}

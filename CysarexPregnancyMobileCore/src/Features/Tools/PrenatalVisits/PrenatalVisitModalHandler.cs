/*
 * Builds a one-input form for a prenatal visit with a fixed title. Saving sends a
 * SavePrenatalVisitCommand with the edited item through the mediator, and Save itself runs no
 * validity check first.
 */
using Cysarex.Pregnancy.Shared.Properties;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisit;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class PrenatalVisitModalHandler
		: ToolModalHandler<PrenatalVisit>
	{
		public PrenatalVisitModalHandler(IAsyncMediator mediator)
			: base(mediator)
		{
			AddTextInput(x => x.BloodPressure, "Question",false);
		}

		public override string GetTitle()
		{
			return "Question Title";
		}

		public override void Save()
		{
			// The command holds a reference to the same item, not a snapshot of it.
			Mediator.Execute(new SavePrenatalVisitCommand(ModalItem));
		}
	}
}

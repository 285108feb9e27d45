/*
 * Builds a one-input form for a question to the doctor with a fixed title. The question is saved
 * through the mediator as a SaveQuestionAndAnswerCommand.
 */
using Cysarex.Pregnancy.Shared.Properties;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisit;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class QuestionAndAnswerModalHandler
		: ToolModalHandler<QuestionAndAnswer>
	{
		public QuestionAndAnswerModalHandler(IAsyncMediator mediator)
			: base(mediator)
		{
			AddTextInput(x => x.Question, "Question for Doctor",false);
		}

		public override string GetTitle()
		{
			return "Question for Doctor";
		}

		public override void Save()
		{
			// A null or empty question is dropped without saving and without any signal to the
			// caller, since Save returns nothing.
			if (ModalItem.Question != "" && ModalItem.Question != null)
			{
				Mediator.Execute(new SaveQuestionAndAnswerCommand(ModalItem));
			}
		}
	}
}

/*
 * Carries one question-and-answer item of the prenatal visit tool to its save handler; the given
 * object itself is kept, not a copy.
 */
using Envoc.Core.Common.Commands;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisit
{
    public class SaveQuestionAndAnswerCommand : ICommand
    {
        public SaveQuestionAndAnswerCommand(QuestionAndAnswer questionAndAnswer)
        {
            QuestionAndAnswer = questionAndAnswer;
        }

        public QuestionAndAnswer QuestionAndAnswer { get; }
    }
}

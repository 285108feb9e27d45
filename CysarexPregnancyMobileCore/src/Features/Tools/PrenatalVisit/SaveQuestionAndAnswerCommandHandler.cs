/*
 * Saves a question-and-answer entry. If a stored entry has the same Question text it is updated;
 * otherwise a new one is created. The handler reads through the shared IDbContext, copies the
 * request's values onto the chosen entity with AutoMapper, then passes that entity to
 * context.Save.
 */
using Envoc.Core.Common.Commands;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisit
{
    /// <summary>
    /// Command handler for <see cref="SaveQuestionAndAnswerCommand"/>
    /// </summary>
    /// <seealso cref="ICommandHandler{SaveQuestionAndAnswerCommand}" />
    public class SaveQuestionAndAnswerCommandHandler : ICommandHandler<SaveQuestionAndAnswerCommand>
    {
        private readonly IDbContext context;

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveQuestionAndAnswerCommandHandler"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public SaveQuestionAndAnswerCommandHandler(IDbContext context)
        {
            this.context = context;
        }


        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A CommandResultBase object
        /// </returns>
        public CommandResultBase Execute(SaveQuestionAndAnswerCommand request)
        {
            context.Set<QuestionAndAnswer>().Any(x => x.Question == request.QuestionAndAnswer.Question &&
            x.Answer == request.QuestionAndAnswer.Answer && x.Id != request.QuestionAndAnswer.Id);

            // Matching is on Question text alone, so requests with the same question but a
            // different StartWeek or Answer land on the same entity. FirstOrDefault takes the
            // first if several share that question.
            var existingQuestionAndAnswer = context.Set<QuestionAndAnswer>().FirstOrDefault(x => x.Question == request.QuestionAndAnswer.Question);
            if(existingQuestionAndAnswer == null)
            {
                existingQuestionAndAnswer = new QuestionAndAnswer();
            }
            // Map with a destination writes into the entity already held, so Save receives either
            // the looked-up entity or the new empty one.
            AutoMapper.Mapper.Map(request.QuestionAndAnswer, existingQuestionAndAnswer);

            context.Save(existingQuestionAndAnswer);

            return new CommandResultBase();
        }
    }
}

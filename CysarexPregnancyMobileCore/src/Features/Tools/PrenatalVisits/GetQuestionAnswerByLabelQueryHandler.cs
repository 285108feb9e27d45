/*
 * Finds the question-and-answer entry whose Question text equals the request's Label, through the
 * shared IDbContext.
 */
using Envoc.Core.Common.Queries;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{

    /// <summary>
    /// Query Handler for <see cref="GetQuestionAnswerByLabelQuery"/>
    /// </summary>
    /// <seealso cref="IQueryHandler{GetQuestionAnswerByLabelQuery, QuestionAndAnswer}" />
    public class GetQuestionAnswerByLabelQueryHandler : IQueryHandler<GetQuestionAnswerByLabelQuery, QuestionAndAnswer>
    {
        private readonly IDbContext context;
        /// <summary>
        /// Initializes a new instance of GetQuestionAnswerByLabelQueryHandler class.
        /// </summary>
        /// <param name="context">The context.</param>
        public GetQuestionAnswerByLabelQueryHandler(IDbContext context)
        {
            this.context = context;
        }
        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// Returns QuestionAndAnswer
        /// </returns>
        public QuestionAndAnswer Execute(GetQuestionAnswerByLabelQuery request)
        {
            // Matching is by Question alone and ignores StartWeek. This is the same key the save
            // handler uses to decide between updating and inserting, so a label finds the entry
            // that saves with that question update. The first match is returned, or null when no
            // entry has that question.
            return context.Set<QuestionAndAnswer>().Where(x => x.Question == request.Label).FirstOrDefault();
        }
    }
}

/*
 * Returns every stored question-and-answer entry, across all start weeks, as a list built by
 * ToList. Callers get a fresh list they can change without touching the store, and an empty store
 * yields an empty list rather than null.
 */
using Envoc.Core.Common.Queries;
using System.Linq;
using System.Collections.Generic;
using Cysarex.Pregnancy.Mobile.Core.Data;


namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
    public class GetAllQuestionAnswerQueryHandler : IQueryHandler<GetAllQuestionAnswerQuery, List<QuestionAndAnswer>>
    {
        private readonly IDbContext context;

        public GetAllQuestionAnswerQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// Returns a list of QuestionAndAnswer
        /// </returns>
        public List<QuestionAndAnswer> Execute(GetAllQuestionAnswerQuery request)
        {
            return context.Set<QuestionAndAnswer>().ToList();
        }
    }
}

/*
 * Lists the question-and-answer entries noted for one start week, reading through the shared
 * IDbContext.
 */
using Envoc.Core.Common.Queries;
using System.Linq;
using System.Collections.Generic;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{

    /// <summary>
    /// Query handler for <see cref="GetQuestionAnswerQuery"/>
    /// </summary>
    /// <seealso cref="IQueryHandler{GetQuestionAnswerQuery, List{QuestionAndAnswer}}" />
    public class GetQuestionAnswerQueryHandler : IQueryHandler<GetQuestionAnswerQuery, List<QuestionAndAnswer>>
    {
        private readonly IDbContext context;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetQuestionAnswerQueryHandler"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public GetQuestionAnswerQueryHandler(IDbContext context)
        {
            this.context = context;
        }
        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// Returns a list od QuestionAnswer 
        /// </returns>
        public List<QuestionAndAnswer> Execute(GetQuestionAnswerQuery request)
        {
            // Filters on StartWeek and builds the list with ToList, so the result is never null
            // and a week with no entries gives an empty list. For example, with entries for weeks
            // 8 and 12 and a request for week 12, only the week-12 entries come back. The save
            // handler matches entries by Question, not by week.
            return context.Set<QuestionAndAnswer>().Where(x => x.StartWeek == request.StartWeek).ToList();
        }
    }
}

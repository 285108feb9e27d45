/*
 * Looks up the prenatal visit whose WeeksPregnant value equals the request's Label and returns the
 * first match, or null when none matches. The handler only reads through the shared IDbContext and
 * writes nothing.
 */
using Envoc.Core.Common.Queries;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{

    /// <summary>
    /// Query Handler for <see cref="GetPrenatalVisitByLabelQuery"/>
    /// </summary>
    /// <seealso cref="IQueryHandler{GetPrenatalVisitByLabelQuery, PrenatalVisit}" />
    public class GetPrenatalVisitByLabelQueryHandler : IQueryHandler<GetPrenatalVisitByLabelQuery, PrenatalVisit>
    {
        private readonly IDbContext context;

        public GetPrenatalVisitByLabelQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// Returns a PrenatalVisit 
        /// </returns>
        public PrenatalVisit Execute(GetPrenatalVisitByLabelQuery request)
        {
            var prenatal = new PrenatalVisit();
            if (request.Label == "Weeks Pregnant")
            {
                prenatal = context.Set<PrenatalVisit>().Where(x => x.WeeksPregnant == request.Label).FirstOrDefault();
            }
            // The result is this query's first match on WeeksPregnant, so an empty or unmatched
            // Label returns null rather than an empty PrenatalVisit. Callers must check for null
            // before using the visit.
            return context.Set<PrenatalVisit>().Where(x => x.WeeksPregnant == request.Label).FirstOrDefault();
        }
    }
}

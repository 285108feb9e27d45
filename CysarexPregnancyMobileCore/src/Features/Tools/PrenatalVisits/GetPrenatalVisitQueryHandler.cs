/*
 * Fetches the prenatal visit stored for a given start week through the shared IDbContext.
 * StartWeek is the same key the save and delete handlers use to find a visit.
 */
using Envoc.Core.Common.Queries;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
    /// <summary>
    ///  Query handler for <see cref="GetPrenatalVisitQuery"/>
    /// </summary>
    /// <seealso cref="IQueryHandler{GetPrenatalVisitQuery, PrenatalVisit}" />
    public class GetPrenatalVisitQueryHandler : IQueryHandler<GetPrenatalVisitQuery, PrenatalVisit>
    {
        private readonly IDbContext context;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetPrenatalVisitQueryHandler"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public GetPrenatalVisitQueryHandler(IDbContext context)
        {
            this.context = context;
        }
        /// <summary>
        /// Gets the query  <see cref="GetPrenatalVisitQuery"/>
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns> Returns a PrenatalVisit </returns>
        public PrenatalVisit Execute(GetPrenatalVisitQuery request)
        {
            // Returns the first visit whose StartWeek equals the request's, or null when that week
            // has none. The save handler inserts only when no visit has that week, so visits saved
            // through it get one per week.
            return context.Set<PrenatalVisit>().Where(x => x.StartWeek == request.StartWeek).FirstOrDefault();
        }
    }
}

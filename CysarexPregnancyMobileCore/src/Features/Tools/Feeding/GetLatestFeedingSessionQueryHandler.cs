/*
 * Finds the feeding session with the highest Id in the local store and returns it, or the type's
 * default when no session is stored.
 */
using System.Linq;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding
{
    public class GetLatestFeedingSessionQueryHandler : IQueryHandler<GetLatestFeedingSessionQuery, FeedingSession>
    {
        private readonly IDbContext context;

        public GetLatestFeedingSessionQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public FeedingSession Execute(GetLatestFeedingSessionQuery request)
        {
            return
                context
                    .Set<FeedingSession>()
                    .OrderByDescending(x => x.Id)
                    .FirstOrDefault();
        }
    }
}

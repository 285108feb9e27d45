/*
 * Returns every stored diaper change from the injected IDbContext, with no filtering or sorting.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class GetBabyDiaperChangesQueryHandler : IQueryHandler<GetBabyDiaperChangesQuery, IEnumerable<DiaperChange>>
    {
        private readonly IDbContext context;

        public GetBabyDiaperChangesQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public IEnumerable<DiaperChange> Execute(GetBabyDiaperChangesQuery request)
        {
            // The request object is never read, so the caller gets all records in whatever order
            // Set yields them and must do any filtering itself.
            return context.Set<DiaperChange>();
        }
    }
}

/*
 * Produces a label holding only the number of diaper changes dated on the current UTC day.
 */
using System;
using System.Linq;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class GetTodaysTotalLabelQueryHandler : IQueryHandler<GetTodaysTotalLabelQuery, string>
    {
        private readonly IDbContext context;

        public GetTodaysTotalLabelQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public string Execute(GetTodaysTotalLabelQuery request)
        {
            // Only calendar dates are compared, with no time-zone conversion of x.Date: a change
            // stored at 23:30 today counts, but one at 00:10 the next day does not.
            var count = context.Set<DiaperChange>().Count(x => x.Date.Date == DateTime.UtcNow.Date);

            // An empty table gives a count of 0 and the label "0".
            return $"{count}";
        }
    }
}

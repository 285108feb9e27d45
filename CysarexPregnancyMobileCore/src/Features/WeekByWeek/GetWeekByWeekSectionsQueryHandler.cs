/*
 * Answers a week query by reading the Week by Week sections whose inclusive StartWeek to EndWeek
 * range covers that week, ordered by ascending SortOrder.
 */
using Envoc.Core.Common.Queries;
using System.Collections.Generic;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek
{
    public class GetWeekByWeekSectionsQueryHandler : IQueryHandler<GetWeekByWeekSectionsQuery, List<Section>>
    {
        readonly IDbContext context;

        public GetWeekByWeekSectionsQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public List<Section> Execute(GetWeekByWeekSectionsQuery request)
        {
            // Both bounds are inclusive: a section spanning weeks 12 to 14 is returned for weeks
            // 12, 13 and 14, and a week with no match gives an empty list.
            return context.Set<Section>()
                            .Where(x => x.Type == "Week by Week")
                            .Where(x => request.Week >= x.StartWeek)
                            .Where(x => request.Week <= x.EndWeek)
                            .OrderBy(x => x.SortOrder)
                            .ToList();
        }
    }
}

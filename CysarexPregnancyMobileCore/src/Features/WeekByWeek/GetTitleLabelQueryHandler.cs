/*
 * Returns "Week N" for weeks below AfterBabyWeek and the born text from 42 on. For example, week
 * 41 gives "Week 41" and week 42 gives the born text.
 */
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek {
	public class GetTitleLabelQueryHandler : IQueryHandler<GetTitleLabelQuery, string>
{
		public string Execute(GetTitleLabelQuery request)
		{
            if (!WeekByWeekHelper.BabyIsBorn(request.Week))
            {
                return $"Week {request.Week}";
            }
            return "Baby is Born!";
        }
	}
}

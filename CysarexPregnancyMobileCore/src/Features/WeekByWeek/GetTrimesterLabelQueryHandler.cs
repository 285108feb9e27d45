/*
 * Labels a week by trimester using the helper's cut-offs: up to 12 is the first, 13 to 27 the
 * second, and anything above 27, including 42, the third.
 */
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek {
	public class GetTrimesterLabelQueryHandler : IQueryHandler<GetTrimesterLabelQuery, string>
	{
		public string Execute(GetTrimesterLabelQuery request)
		{
			// Zero or negative weeks also land here, because only an upper bound is checked.
			if (request.Week <= WeekByWeekHelper.FirstTrimesterWeeks)
			{
				return "1st Trimester";
			}
			else if (request.Week <= WeekByWeekHelper.SecondTrimesterWeeks)
			{
				return "2nd Trimester";
			}
			else
			{
				return "3rd Trimester";
			}
		}
	}
}

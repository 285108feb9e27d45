/*
 * Query carrying a week number, answered with that week's trimester label.
 */
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek
{
	public class GetTrimesterLabelQuery : IQuery<string>
	{
		public GetTrimesterLabelQuery(int week)
		{
			Week = week;
		}

		public int Week { get; }
	}
}

/*
 * Query carrying a week number, answered with that week's title text.
 */
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek
{
	public class GetTitleLabelQuery : IQuery<string>
	{
		public GetTitleLabelQuery(int week)
		{
			Week = week;
		}

		public int Week { get; }
	}
}

/*
 * Query carrying a week number, answered with the list of SectionNavProperties tool links for that
 * week.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek
{
	public class GetWeekByWeekToolLinksQuery : IQuery<List<SectionNavProperties>>
	{
		public GetWeekByWeekToolLinksQuery(int week)
		{
			Week = week;
		}

		public int Week { get; }
	}
}

/*
 * Query carrying a week number, answered with the list of Section items to show for that week.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;

namespace Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek
{
	public class GetWeekByWeekSectionsQuery : IQuery<List<Section>>
	{
		public GetWeekByWeekSectionsQuery(int week)
		{
			Week = week;
		}

		public int Week { get; }
	}

}

/*
 * Query for a single prenatal visit, identified only by a read-only start week set at
 * construction.
 */
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class GetPrenatalVisitQuery : IQuery<PrenatalVisit>
	{
		public GetPrenatalVisitQuery(int startWeek)
		{
			StartWeek = startWeek;
		}

		public int StartWeek { get; }
	}
}

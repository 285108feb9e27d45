/*
 * Query for a single prenatal visit, carrying only a read-only label string set at construction.
 */
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class GetPrenatalVisitByLabelQuery : IQuery<PrenatalVisit>
	{
		public GetPrenatalVisitByLabelQuery(string label)
		{
			Label = label;
		}

		public string Label { get; }
	}
}

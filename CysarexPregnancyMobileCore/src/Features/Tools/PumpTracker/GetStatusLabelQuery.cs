/*
 * Builds the pump tracker status text by reading completed sessions from the database context,
 * picking the one that started latest, and joining its local start date, start time and formatted
 * duration.
 */
using System.Linq;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker
{
    /// <summary>
    /// The last finished pumping session: when it started and how long it took; "N/A" when there is none
    /// </summary>
    public class GetStatusLabelQuery : IQuery<string>
    {
    }

    public class GetStatusLabelQueryHandler : IQueryHandler<GetStatusLabelQuery, string>
    {
        private readonly IDbContext context;

        public GetStatusLabelQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public string Execute(GetStatusLabelQuery request)
        {
            // Sessions still running have no End and are skipped, and sorting by Start picks the
            // finished session that started latest.
            var last = context.Set<PumpTrackerSession>().Where(x => x.End.HasValue).OrderByDescending(x => x.Start).FirstOrDefault();

            if (last == null)
            {
                return "N/A";
            }

            // End.Value holds because the filter kept only ended sessions, and the duration shown
            // is End minus Start.
            return $"{last.Start.ToLocalDateString()} {last.Start.ToLocalTimeString()} • {(last.End.Value - last.Start).ToPrettyFormat(true)}";
        }
    }
}

/*
 * Counts the stored diaper changes of each type by querying the same set three times, then formats
 * the counts as a one-line summary.
 */
using System.Linq;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class GetStatusLabelQueryHandler : IQueryHandler<GetStatusLabelQuery, string>
    {
        private readonly IDbContext context;

        public GetStatusLabelQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public string Execute(GetStatusLabelQuery request)
        {
            var diaperChanges = context.Set<DiaperChange>();
            // Each match is an exact string comparison, so a record whose Type is none of the
            // three strings is counted nowhere, and the three numbers need not sum to the total.
            var wet = diaperChanges.Count(x => x.Type == "Wet");
            var dirty = diaperChanges.Count(x => x.Type == "Dirty");
            var both = diaperChanges.Count(x => x.Type == "Both");

            // For example, 3 wet, 1 dirty and 0 both gives "Wet: 3 • Dirty: 1 • Both: 0".
            return $"Wet: {wet} • Dirty: {dirty} • Both: {both}";
        }
    }
}

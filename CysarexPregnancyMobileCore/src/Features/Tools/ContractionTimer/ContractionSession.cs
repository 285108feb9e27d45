/*
 * Stored contraction record. Start is set when timing begins, End stays null while the contraction
 * is in progress, and Frequency holds the gap since the previous finished contraction's start.
 * Lists sort by Start.
 */
using System;
using System.Linq.Expressions;

using Envoc.Core.Common.Data;

using SQLite;

using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer
{
    public class ContractionSession : ISortableIdentifiable<ContractionSession>, ITimedSession
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime Start { get; set; }
        public DateTime? End { get; set; }
        public TimeSpan? Frequency { get; set; }

        public Expression<Func<ContractionSession, object>> DefaultOrderBy => x => x.Start;
    }
}

/*
 * Stored kick counting session with an auto-incremented key, sorted by Start by default.
 */
using System;
using System.Linq.Expressions;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter
{
    public class KickCounterSession : ISortableIdentifiable<KickCounterSession>, ITimedSession
    {
        public Expression<Func<KickCounterSession, object>> DefaultOrderBy => x => x.Start;

        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }
        public DateTime Start { get; set; }
        /// <summary>
        /// Null while the session has no end; the log's warning check returns false for such rows.
        /// </summary>
        public DateTime? End { get; set; }
        public int KickCount { get; set; }
    }
}

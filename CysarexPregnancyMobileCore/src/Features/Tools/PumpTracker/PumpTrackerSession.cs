/*
 * A stored pumping session. End is null while the session is still running, the amounts are free
 * text, and logs list sessions by start time, earliest first.
 */
using System;
using System.Linq.Expressions;
using Cysarex.Pregnancy.Mobile.Core.Data;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker
{
    public class PumpTrackerSession : ISortableIdentifiable<PumpTrackerSession>, ITimedSession
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public DateTime Start { get; set; }
        public DateTime? End { get; set; }
        public string AmountLeftBreast { get; set; }
        public string AmountRightBreast { get; set; }

        public Expression<Func<PumpTrackerSession, object>> DefaultOrderBy => x => x.Start;
    }
}

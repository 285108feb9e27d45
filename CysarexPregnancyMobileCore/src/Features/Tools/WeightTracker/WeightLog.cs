/*
 * A stored weight entry holding the amount recorded on a date. AmountChanged, the difference from
 * the previous entry, is stored on the row itself. Logs order entries by DateRecorded, earliest
 * first.
 */
using System;
using System.Linq.Expressions;
using Cysarex.Pregnancy.Mobile.Core.Data;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker
{
    public class WeightLog : ISortableIdentifiable<WeightLog>
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public DateTime DateRecorded { get; set; }
        public decimal Amount { get; set; }

        /// <summary>
        /// The change from the log recorded before this one
        /// </summary>
        public decimal AmountChanged { get; set; }

        public Expression<Func<WeightLog, object>> DefaultOrderBy => x => x.DateRecorded;
    }
}

/*
 * Stored lifestyle change entry with an auto-incremented key, sorted by Date by default.
 */
using System;
using System.Linq.Expressions;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Lifestyle
{
    public class LifestyleChange : ISortableIdentifiable<LifestyleChange>
    {
        public LifestyleChange()
        {
            // New entries start with the current UTC time, so a fresh item already has a date
            // before one is chosen.
            Date = DateTime.UtcNow;
        }

        public Expression<Func<LifestyleChange, object>> DefaultOrderBy => x => x.Date;

        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }
}

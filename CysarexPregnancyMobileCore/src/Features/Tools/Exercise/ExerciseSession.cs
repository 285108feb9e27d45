/*
 * Stored exercise entry with an activity name and minutes. The constructor stamps Date with the
 * current UTC time, so a new entry defaults to now. Lists sort by Date.
 */
using System;
using System.Linq.Expressions;

using Envoc.Core.Common.Data;

using SQLite;

using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Exercise
{
    public class ExerciseSession : ISortableIdentifiable<ExerciseSession>
    {
        public ExerciseSession()
        {
            Date = DateTime.UtcNow;
        }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Activity { get; set; }
        public int Minutes { get; set; }
        public DateTime Date { get; set; }

        public Expression<Func<ExerciseSession, object>> DefaultOrderBy => x => x.Date;
    }
}

using System;
using System.Linq.Expressions;

using Envoc.Core.Common.Data;

using Newtonsoft.Json;

using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class DiaperChange : ISortableIdentifiable<DiaperChange>
    {
        /// <summary>
        /// The identity of the Tool's data item
        /// </summary>
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// This property is expected to contain the timestamp of the log/task/event
        /// </summary>
        public DateTime Date { get; set; }

        public string Type { get; set; }

        public int Baby { get; set; }

        public Expression<Func<DiaperChange, object>> DefaultOrderBy => x => x.Date;
    }
}

/*
 * Database row for an approved medication, with an auto-incremented key, a name, the reason it is
 * taken and instructions. Lists sort these rows by name.
 */
using System;
using System.Linq.Expressions;

using Envoc.Core.Common.Data;

using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.ApprovedMedication
{
    public class Medication : ISortableIdentifiable<Medication>
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Reason { get; set; }
        public string Instructions { get; set; }

        public Expression<Func<Medication, object>> DefaultOrderBy => x => x.Name;
    }
}

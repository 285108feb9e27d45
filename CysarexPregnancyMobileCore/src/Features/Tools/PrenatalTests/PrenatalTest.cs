/*
 * Stored prenatal test record with an optional date, a test name and result text, and an Id
 * assigned by the database on insert. The default ordering is by Date, which may be null.
 */
using Envoc.Core.Common.Data;
using Cysarex.Pregnancy.Mobile.Core.Data;
using System;
using System.Linq.Expressions;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalTests
{
	public class PrenatalTest : ISortableIdentifiable<PrenatalTest>, IIdentifiable
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }

		public DateTime? Date { get; set; }
		public string TestName { get; set; }
		public string Result { get; set; }

		public Expression<Func<PrenatalTest, object>> DefaultOrderBy => x => x.Date;
	}
}

/*
 * Stored phone-number record with a title, a name and the raw number string. SQLite assigns Id on
 * insert, and the default ordering by Id lists entries in the order they were added.
 */
using Envoc.Core.Common.Data;
using Cysarex.Pregnancy.Mobile.Core.Data;
using System;
using System.Linq.Expressions;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhoneNumbers
{
	public class PhoneNumber : ISortableIdentifiable<PhoneNumber>, IIdentifiable
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		public string Title { get; set; }
		public string Name { get; set; }
		public string Number { get; set; }

		public Expression<Func<PhoneNumber, object>> DefaultOrderBy => x => x.Id;
	}
}

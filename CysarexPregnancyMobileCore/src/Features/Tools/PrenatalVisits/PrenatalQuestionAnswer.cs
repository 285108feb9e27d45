/*
 * Stored record pairing a question with its answer under a start week, with an Id assigned by the
 * database and default ordering by Id. It has the same fields as QuestionAndAnswer but is a
 * separate type, so SQLite maps it to its own table.
 */
using System;
using System.Linq.Expressions;
using Envoc.Core.Common.Data;
using Cysarex.Pregnancy.Mobile.Core.Data;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class PrenatalQuestionAnswer : ISortableIdentifiable<PrenatalQuestionAnswer>, IIdentifiable
	{
		public PrenatalQuestionAnswer()
		{
		}

		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		public int StartWeek { get; set; }
		public string Question { get; set; }
		public string Answer { get; set; }

		public Expression<Func<PrenatalQuestionAnswer, object>> DefaultOrderBy => x => x.Id;
	}
}

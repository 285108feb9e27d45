/*
 * Stored question-and-answer record grouped by start week, with an Id assigned by the database on
 * insert. The default ordering by Id keeps entries in the order they were added.
 */
using Envoc.Core.Common.Data;
using System;
using System.Linq.Expressions;
using Cysarex.Pregnancy.Mobile.Core.Data;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class QuestionAndAnswer : ISortableIdentifiable<QuestionAndAnswer>, IIdentifiable
	{
		public QuestionAndAnswer()
		{

		}

		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		public int StartWeek { get; set; }
		public string Question { get; set; }
		public string Answer { get; set; }

		public Expression<Func<QuestionAndAnswer, object>> DefaultOrderBy => x => x.Id;
	}
}

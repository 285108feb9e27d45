/*
 * Query that returns a list of question-and-answer records and is parameterised only by a
 * read-only start week set at construction.
 */
using Envoc.Core.Common.Queries;
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class GetQuestionAnswerQuery : IQuery<List<QuestionAndAnswer>>
	{
		public GetQuestionAnswerQuery(int startWeek)
		{
			StartWeek = startWeek;
		}

		public int StartWeek { get; }
	}
}

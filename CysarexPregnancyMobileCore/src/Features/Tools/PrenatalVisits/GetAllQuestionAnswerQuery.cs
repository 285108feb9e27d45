/*
 * Parameterless query whose result type is a list of question-and-answer records.
 */
using Envoc.Core.Common.Queries;
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class GetAllQuestionAnswerQuery : IQuery<List<QuestionAndAnswer>>
	{
		public GetAllQuestionAnswerQuery()
		{ }
	}
}

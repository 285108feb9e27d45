/*
 * Query for one question-and-answer record, carrying only a read-only label string set at
 * construction.
 */
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class GetQuestionAnswerByLabelQuery : IQuery<QuestionAndAnswer>
	{
		public GetQuestionAnswerByLabelQuery(string label)
		{
			Label = label;
		}

		public string Label { get; }
	}
}

/*
 * A query whose string result depends only on the week number it carries, which is set once
 * through the constructor.
 */
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek
{
    public class GetSubtitleLabelQuery : IQuery<string>
    {
        public GetSubtitleLabelQuery(int week)
        {
            Week = week;
        }

        public int Week { get; }
    }
}

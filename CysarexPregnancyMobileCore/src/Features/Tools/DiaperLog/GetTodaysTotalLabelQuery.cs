/*
 * Parameterless query whose handler returns the label text for today's diaper total.
 */
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class GetTodaysTotalLabelQuery : IQuery<string>
    {}
}

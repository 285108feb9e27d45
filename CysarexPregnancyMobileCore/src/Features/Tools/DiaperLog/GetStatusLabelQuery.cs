/*
 * Parameterless query whose handler returns the diaper log status label text.
 */
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class GetStatusLabelQuery : IQuery<string>
    {}
}

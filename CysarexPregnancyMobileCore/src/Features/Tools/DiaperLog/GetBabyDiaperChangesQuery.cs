/*
 * Query marker for diaper changes of a baby; it carries no parameters.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class GetBabyDiaperChangesQuery : IQuery<IEnumerable<DiaperChange>>
    {
    }
}

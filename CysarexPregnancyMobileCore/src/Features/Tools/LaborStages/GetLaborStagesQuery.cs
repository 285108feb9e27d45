/*
 * Parameterless query that asks for the list of labor stages.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborStages
{
    public class GetLaborStagesQuery : IQuery<List<LaborStage>>
    {
    }
}

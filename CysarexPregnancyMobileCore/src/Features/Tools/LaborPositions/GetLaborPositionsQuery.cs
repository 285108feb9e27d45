/*
 * Parameterless query that asks for the list of labor positions.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborPositions
{
    public class GetLaborPositionsQuery : IQuery<List<LaborPosition>>
    {
    }
}

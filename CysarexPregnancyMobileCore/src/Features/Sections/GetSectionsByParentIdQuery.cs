/*
 * Query for the sections that sit under the given parent section id.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
    public class GetSectionsByParentIdQuery : IQuery<List<Section>>
    {
        public GetSectionsByParentIdQuery(int parentSectionId)
        {
            ParentSectionId = parentSectionId;
        }
        public int ParentSectionId { get; }
    }
}

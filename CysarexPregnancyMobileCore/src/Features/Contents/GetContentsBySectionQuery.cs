/*
 * Query for the content items of one or more sections. The single-id constructor wraps its id in a
 * one-element list, so handlers only ever read SectionIds.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Contents
{
    public class GetContentsBySectionQuery : IQuery<List<ContentDto>>
    {
        public GetContentsBySectionQuery(int sectionId)
        {
            SectionIds = new List<int> { sectionId };
        }

        public GetContentsBySectionQuery(List<int> sectionIds)
        {
            SectionIds = sectionIds;
        }

        public List<int> SectionIds { get; }
    }
}

/*
 * Declares the handler that maps the section query to a list of content DTOs, keeping the database
 * context passed to its constructor.
 */
using AutoMapper;
using Envoc.Core.Common.Queries;
using System.Collections.Generic;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Contents
{
    public class GetContentsBySectionQueryHandler : IQueryHandler<GetContentsBySectionQuery, List<ContentDto>>
    {
        /// <summary>
        /// Readonly, so it is assigned only in the constructor.
        /// </summary>
        private readonly IDbContext context;

        public GetContentsBySectionQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public List<ContentDto> Execute(GetContentsBySectionQuery request)
        {
            var contents = context.Set<Content>()
                .Where(x => request.SectionIds.Contains(x.SectionId))
                .OrderBy(x => x.SortOrder)
                .ToList();

            return Mapper.Map<List<ContentDto>>(contents);
        }
    }
}

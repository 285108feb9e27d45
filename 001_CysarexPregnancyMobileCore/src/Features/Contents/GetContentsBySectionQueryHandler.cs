/*
 * Declares the handler that maps the section query to a list of content DTOs, keeping the database
 * context passed to its constructor.
 */
using Envoc.Core.Common.Queries;
using System.Collections.Generic;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Data.Entities;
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
    }
}

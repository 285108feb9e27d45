/*
 * Lists only the top-level sections of one type, ordered by SortOrder ascending.
 */
using System;
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
	public class GetSectionsByTypeQueryHandler : IQueryHandler<GetSectionsByTypeQuery, List<Section>>
	{
		private readonly IDbContext context;

		public GetSectionsByTypeQueryHandler(IDbContext context)
		{
			this.context = context;
		}

		public List<Section> Execute(GetSectionsByTypeQuery request)
		{
			// Both filters apply together: a section of the requested type that has a
			// ParentSectionId is left out. No match gives an empty list.
			return context.Set<Section>()
				.Where(x => x.Type == request.Type)
				.Where(x => x.ParentSectionId == null)
				.OrderBy(x => x.SortOrder)
				.ToList();
		}
	}
}

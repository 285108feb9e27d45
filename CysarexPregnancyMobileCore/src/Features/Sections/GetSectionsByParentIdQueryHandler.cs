/*
 * Returns every stored Section whose ParentSectionId equals the request's value, with no sorting
 * applied.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
	public class GetSectionsByParentIdQueryHandler : IQueryHandler<GetSectionsByParentIdQuery, List<Section>>
	{
		private readonly IDbContext context;

		public GetSectionsByParentIdQueryHandler(IDbContext context)
		{
			this.context = context;
		}

		public List<Section> Execute(GetSectionsByParentIdQuery request)
		{
			// The result is a new list each call; no match gives an empty list, never null.
			return
				context
					.Set<Section>()
					.Where(x => x.ParentSectionId == request.ParentSectionId)
					.ToList();
		}
	}
}

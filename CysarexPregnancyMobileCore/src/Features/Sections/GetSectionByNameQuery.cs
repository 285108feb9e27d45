/*
 * Pairs a query that carries a section name with a handler that returns the first stored Section
 * whose Name matches exactly, or the default when none does.
 */
using Envoc.Core.Common.Queries;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
	public class GetSectionByNameQuery : IQuery<Section>
	{
		public GetSectionByNameQuery(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	public class GetSectionByNameQueryHandler : IQueryHandler<GetSectionByNameQuery, Section>
	{
		private readonly IDbContext context;

		public GetSectionByNameQueryHandler(IDbContext context)
		{
			this.context = context;
		}

		public Section Execute(GetSectionByNameQuery request)
		{
			// When several sections share a name, only the first match comes back.
			return context.Set<Section>().Where(x => x.Name == request.Name).FirstOrDefault();
		}
	}
}

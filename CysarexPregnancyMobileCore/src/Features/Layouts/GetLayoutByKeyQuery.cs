/*
 * Looks up a stored Layout by its key and hands back only its Template string.
 */
using Envoc.Core.Common.Queries;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Layouts
{
	public class GetLayoutByKeyQuery : IQuery<string>
	{
		public GetLayoutByKeyQuery(string key)
		{
			Key = key;
		}
		public string Key { get; set; }
	}

	public class GetLayoutByKeyQueryHandler : IQueryHandler<GetLayoutByKeyQuery, string>
	{
		private readonly IDbContext context;
		public GetLayoutByKeyQueryHandler(IDbContext context)
		{
			this.context = context;
		}
		public string Execute(GetLayoutByKeyQuery request)
		{
			// The null-conditional makes a missing key return null instead of throwing; with
			// duplicate keys the first match wins.
			return context.Set<Layout>().FirstOrDefault(x => x.Key == request.Key)?.Template;
		}
	}
}

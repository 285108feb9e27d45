/*
 * A parameterless query and its handler read every stored prenatal visit from the database context
 * into a list. ToList runs the read at once. No filter or ordering is applied, so DefaultOrderBy
 * plays no part here.
 */
using Envoc.Core.Common.Queries;
using System.Collections.Generic;
using Cysarex.Pregnancy.Mobile.Core.Data;
using System.Linq;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class GetAllPrenatalVisitQuery : IQuery<List<PrenatalVisit>>
	{
		public GetAllPrenatalVisitQuery()
		{ }
	}

	public class GetAllPrenatalVisitQueryHandler : IQueryHandler<GetAllPrenatalVisitQuery, List<PrenatalVisit>>
	{
		private readonly IDbContext dataContext;

		public GetAllPrenatalVisitQueryHandler(IDbContext dataContext)
		{
			this.dataContext = dataContext;
		}

		public List<PrenatalVisit> Execute(GetAllPrenatalVisitQuery request)
		{
			return dataContext.Set<PrenatalVisit>().ToList();
		}
	}
}

/*
 * Collects the user's own non-empty answers whose keys start with the given key, ordered by key,
 * for questions answered in several parts.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    using System.Collections.Generic;
    using System.Linq;
    using Envoc.Core.Common.Queries;
    using Cysarex.Pregnancy.Mobile.Core.Data;
    
    public class GetMultiFormResponseQuery : IQuery<List<string>>
    {
        public GetMultiFormResponseQuery(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }

    public class GetMultiFormResponseQueryHandler : IQueryHandler<GetMultiFormResponseQuery, List<string>>
    {
        private readonly IDbContext context;

        public GetMultiFormResponseQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public List<string> Execute(GetMultiFormResponseQuery request)
        {
            return this.context.Set<FormResponse>()
                .Where(x => !x.IsDefault)
                .Where(x => !string.IsNullOrEmpty(x.Value))
                .Where(x => x.Key.StartsWith(request.Key))
                .OrderBy(x => x.Key)
                .Select(x => x.Value).ToList();
        }
    }
}

/*
 * Reads one stored answer by key, preferring the user's own value over the default, and returns an
 * empty string when no non-empty answer exists.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    using System.Linq;
    using Envoc.Core.Common.Queries;
    using Cysarex.Pregnancy.Mobile.Core.Data;
    
    public class GetFormResponseQuery : IQuery<string>
    {
        public GetFormResponseQuery(string key, bool includeDefault = true)
        {
            Key = key;
            IncludeDefault = includeDefault;
        }

        public string Key { get; }

        public bool IncludeDefault { get; }
    }

    public class GetFormResponseQueryHandler : IQueryHandler<GetFormResponseQuery, string>
    {
        private readonly IDbContext context;

        public GetFormResponseQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public string Execute(GetFormResponseQuery request)
        {
            // Blank values are dropped first, so a user answer saved as empty lets the default
            // show through.
            var query = this.context.Set<FormResponse>().Where(x => !string.IsNullOrEmpty(x.Value));
            // Ordering by IsDefault puts false before true, so a user row wins; with
            // IncludeDefault off, default rows are never returned.
            var result = request.IncludeDefault ?
                query.Where(x => x.Key == request.Key).OrderBy(x => x.IsDefault).FirstOrDefault() :
                query.FirstOrDefault(x => !x.IsDefault && x.Key == request.Key);

            if (result != null)
            {
                return result.Value;
            }

            return string.Empty;
        }
    }
}

/*
 * Looks up the cache row with the requested key and, unless it has expired, turns its stored JSON
 * text back into a T.
 */
using System;
using System.Linq;
using Envoc.Core.Common.Queries;
using Newtonsoft.Json;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Caching
{
    /// <summary>
    /// Run the GetItemFromCacheQuery
    /// </summary>
    public class GetItemFromCacheQueryHandler<T> : IQueryHandler<GetItemFromCacheQuery<T>, T>
    {
        private readonly ICacheContext cacheContext;

        /// <summary>
        /// Ctor, takes a the cache context
        /// </summary>
        /// <param name="cacheContext"></param>
        public GetItemFromCacheQueryHandler(ICacheContext cacheContext)
        {
            this.cacheContext = cacheContext;
        }

        /// <inheritdoc />
        public T Execute(GetItemFromCacheQuery<T> request)
        {
            var found = cacheContext.Set<CacheItem>().FirstOrDefault(x => x.Key == request.Key);

            // A null expiry never expires, and an expiry equal to the current time counts as
            // expired. Expired rows stay stored. A miss or an expired row returns default(T),
            // which is null or zero, the same as a cached default.
            if (found != null && (!found.ExpireDateUtc.HasValue || found.ExpireDateUtc.Value > DateTime.UtcNow))
            {
                return JsonConvert.DeserializeObject<T>(found.Value);
            }

            return default(T);
        }
    }
}

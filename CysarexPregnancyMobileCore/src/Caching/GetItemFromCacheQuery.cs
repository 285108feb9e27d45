/*
 * Query naming the cache key to look up and the type T the stored value becomes.
 */
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Caching
{
    public class GetItemFromCacheQuery<T> : IQuery<T>
    {
        public GetItemFromCacheQuery(string key)
        {
            Key = key;
        }

        public string Key { get; set; }
    }
}

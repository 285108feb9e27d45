/*
 * Command carrying the CacheItem whose key, value and expiry the add-to-cache handler writes.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Caching
{
    public class AddItemToCacheCommand : ICommand
    {
        public AddItemToCacheCommand(CacheItem item)
        {
            Item = item;
        }

        public CacheItem Item { get; set; }
    }
}

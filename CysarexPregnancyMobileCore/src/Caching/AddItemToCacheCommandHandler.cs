/*
 * Upserts a cache entry by key: reuses the stored row with that key or builds a new one, then
 * copies in the value and expiry, restamps the insert time and saves it.
 */
using Envoc.Core.Common.Commands;
using System;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Caching
{
    /// <summary>
    /// Run the AddItemToCacheCommand
    /// </summary>
    public class AddItemToCacheCommandHandler : ICommandHandler<AddItemToCacheCommand>
    {
        private readonly ICacheContext cacheContext;

        /// <summary>
        /// Ctor, takes a the cache context
        /// </summary>
        /// <param name="cacheContext"></param>
        public AddItemToCacheCommandHandler(ICacheContext cacheContext)
        {
            this.cacheContext = cacheContext;
        }

        /// <inheritdoc />
        public CommandResultBase Execute(AddItemToCacheCommand request)
        {
            var found = cacheContext.Set<CacheItem>().FirstOrDefault(x => x.Key == request.Item.Key);

            // A new item keeps Id 0, so DataContext's Save inserts it; a found row keeps its Id
            // and is updated, which avoids inserting the unique Key a second time.
            if (found == null)
            {
                found = new CacheItem
                {
                    Key = request.Item.Key
                };
            }

            found.Value = request.Item.Value;
            found.InsertDateUtc = DateTime.UtcNow;
            found.ExpireDateUtc = request.Item.ExpireDateUtc;
            cacheContext.Save(found);

            return new CommandResultBase();
        }
    }
}

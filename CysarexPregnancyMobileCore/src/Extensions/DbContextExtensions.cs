/*
 * Bulk delete helpers for IDbContext that load the matching rows and delete them one at a time.
 */
using System;
using System.Linq;
using Envoc.Core.Common.Data;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Extensions
{
    public static class DbContextExtensions
    {
        public static void DeleteAll<T>(this IDbContext context) where T : class, IIdentifiable, new()
        {
            // ToList materialises the rows first, so the set is not enumerated while rows are
            // being deleted.
            foreach (var row in context.Set<T>().ToList())
            {
                context.Delete(row);
            }
        }

        public static void DeleteWhere<T>(this IDbContext context, Func<T, bool> predicate) where T : class, IIdentifiable, new()
        {
            // The predicate is a Func, so the filter runs in memory over every row of the table.
            foreach (var row in context.Set<T>().Where(predicate).ToList())
            {
                context.Delete(row);
            }
        }
    }
}

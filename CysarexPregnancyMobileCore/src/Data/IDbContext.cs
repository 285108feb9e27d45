using Envoc.Core.Common.Data;
using System.Linq;

namespace Cysarex.Pregnancy.Mobile.Core.Data
{    
    public interface IDbContext
    {
        /// <summary>
        /// Get an IQueryable from a specific table
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        IQueryable<T> Set<T>() where T : class, IIdentifiable, new();

        /// <summary>
        /// Save an item to a table
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        void Save<T>(T item) where T : class, IIdentifiable, new();

        /// <summary>
        /// Delete an item from a table
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        void Delete<T>(T item) where T : class, IIdentifiable;

        /// <summary>
        /// Begin a database transaction
        /// </summary>
        void BeginTransaction();

        /// <summary>
        /// Commit the database transaction
        /// </summary>
        void CommitTransaction();
    }
}

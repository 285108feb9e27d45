using SQLite;
using System.Linq;
using Envoc.Core.Common.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Data
{
    internal static class DatabaseLocker
    {
        public static object SyncRoot = new object();
    }

    /// <summary>
    /// Abstraction of a data context
    /// </summary>
    public class DataContext : IDbContext
    {
        private readonly SQLiteConnection connection;

        /// <summary>
        /// Ctor, what database and what flags to open it with
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="sqliteFlags"></param>
        public DataContext(string dbName, SQLiteOpenFlags? sqliteFlags)
        {
            connection = sqliteFlags.HasValue
                ? new SQLiteConnection(dbName, sqliteFlags.Value)
                : new SQLiteConnection(dbName);            
        }
        
        /// <summary>
        /// Get an IQueryable from a specific table
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IQueryable<T> Set<T>() where T : class, IIdentifiable, new()
        {
            lock (DatabaseLocker.SyncRoot)
            {
                connection.CreateTable<T>();
                return connection.Table<T>().ToList().AsQueryable();
            }
        }

        /// <summary>
        /// Save an item to a table
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        public void Save<T>(T item) where T : class, IIdentifiable, new()
        {
            lock (DatabaseLocker.SyncRoot)
            {
                connection.CreateTable<T>();
                if (item.Id == 0 || connection.Table<T>().All(x => x.Id != item.Id))
                {
                    connection.Insert(item);
                }
                else
                {
                    connection.Update(item);
                }
            }
        }

        /// <summary>
        /// Delete an item from a table
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        public void Delete<T>(T item) where T : class, IIdentifiable
        {
            lock (DatabaseLocker.SyncRoot)
            {
                connection.CreateTable<T>();
                connection.Delete(item);
            }
        }

        /// <summary>
        /// Begin a database transaction
        /// </summary>
        public void BeginTransaction()
        {
            lock (DatabaseLocker.SyncRoot)
            {
                connection.BeginTransaction();
            }            
        }

        /// <summary>
        /// Commit the database transaction
        /// </summary>
        public void CommitTransaction()
        {
            lock (DatabaseLocker.SyncRoot)
            {
                connection.Commit();
            }            
        }
    }
}

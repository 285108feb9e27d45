using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Data
{    
    /// <summary>
    /// Abstraction of a data context
    /// </summary>
    public class CacheContext : DataContext, ICacheContext
    {
        /// <summary>
        /// Ctor, what database and what flags to open it with
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="sqliteFlags"></param>
        public CacheContext(string dbName, SQLiteOpenFlags? sqliteFlags) : base(dbName, sqliteFlags) { }
    }
}

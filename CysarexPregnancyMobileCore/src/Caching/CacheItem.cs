using System;
using Envoc.Core.Common.Data;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Caching
{
    /// <summary>
    /// An item stored in the cache database
    /// </summary>
    public class CacheItem : IIdentifiable
    {
        /// <inheritdoc />
        [PrimaryKey]
        [AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// Unique key for the item
        /// </summary>
        [Unique]
        public string Key { get; set; }

        /// <summary>
        /// Any string value to be stored
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The time the item was inserted this time in UTC
        /// </summary>
        public DateTime InsertDateUtc { get; set; }

        /// <summary>
        /// The time the item will expire. If null, item will never expire
        /// </summary>
        public DateTime? ExpireDateUtc { get; set; }
    }
}

/*
 * A SQLite row describing one photo in a named album, with an auto-assigned integer key.
 */
using System;
using System.Linq.Expressions;
using Cysarex.Pregnancy.Mobile.Core.Data;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core
{
    public class PhotoAlbumPhoto : ISortableIdentifiable<PhotoAlbumPhoto>
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string AlbumName { get; set; }
        public string Description { get; set; }
        public string Path { get; set; }
        public DateTime Date { get; set; }

        /// <summary>
        /// Callers that use the default ordering sort photos by their Date.
        /// </summary>
        public Expression<Func<PhotoAlbumPhoto, object>> DefaultOrderBy => x => x.Date;
    }
}

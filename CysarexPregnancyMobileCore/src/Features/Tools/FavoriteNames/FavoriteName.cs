/*
 * Stored candidate baby name with a gender type and meaning. New names start in the running and
 * not marked favorite, and lists keep insertion order by sorting on the auto-incremented Id.
 */
using System;
using System.Linq.Expressions;

using Envoc.Core.Common.Data;

using SQLite;

using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.FavoriteNames
{
    public class FavoriteName : ISortableIdentifiable<FavoriteName>
    {
        public FavoriteName()
        {
            InRunning = true;
        }
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public string Meaning { get; set; }

        public bool InRunning { get; set; }

        public bool IsFavorite { get; set; }

        public Expression<Func<FavoriteName, object>> DefaultOrderBy => x => x.Id;
    }
}

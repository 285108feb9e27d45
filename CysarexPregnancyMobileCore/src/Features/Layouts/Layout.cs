/*
 * SQLite row for a layout: the shared layout DTO plus an auto-incremented integer primary key.
 */
using Cysarex.Pregnancy.Shared.Layouts;

using SQLite;
using Envoc.Core.Common.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Layouts
{
    public class Layout: LayoutDto, IIdentifiable
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
    }
}

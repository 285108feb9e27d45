/*
 * SQLite row for a section: the shared section DTO plus an auto-incremented integer primary key.
 */
using Newtonsoft.Json;
using SQLite;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Shared.Common;
using Cysarex.Pregnancy.Shared.Sections;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
    public class Section: SectionDto
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
    }
}

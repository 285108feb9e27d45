/*
 * Section record with a nullable parent id, a sort order, a start and end week, a type, an image
 * name and a key; SectionNavType holds the names of nav tile styles.
 */
using Cysarex.Pregnancy.Shared.Common;
using Envoc.Core.Common.Data;

namespace Cysarex.Pregnancy.Shared.Sections
{
    public class SectionDto : ISortable, IIdentifiable
    {
        public int Id { get; set; }
        public int? ParentSectionId { get; set; }
        public int SortOrder { get; set; }
        public string Name { get; set; }
        public int StartWeek { get; set; }
        public int EndWeek { get; set; }
        public string Type { get; set; }
        public string ImageName { get; set; }
        public string Key { get; set; }
    }

    public static class SectionNavType
    {
        /// <summary>
        /// Unlike the other name classes, this is a static field rather than a const, so it can be
        /// reassigned at run time.
        /// </summary>
        public static string WideTile = "Wide Tile";
    }
}

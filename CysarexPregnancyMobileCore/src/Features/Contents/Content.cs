using Envoc.Core.Common.Data;
using SQLite;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Contents
{
    /// <summary>
    /// A stored content item; Properties holds the JSON of the properties of its Type
    /// </summary>
    public class Content : IIdentifiable
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int SectionId { get; set; }
        public int SortOrder { get; set; }
        public string Type { get; set; }
        public string Properties { get; set; }
    }
}

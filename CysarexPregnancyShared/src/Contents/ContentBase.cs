/*
 * Shared shape of a content item placed within a section by SortOrder, with its properties typed
 * by T.
 */
using Cysarex.Pregnancy.Shared.Common;
using Cysarex.Pregnancy.Shared.Properties;
using Envoc.Core.Common.Data;

namespace Cysarex.Pregnancy.Shared.Contents
{
    public abstract class ContentBase<T> : ISortable, IIdentifiable
        where T : IProperties
    {
        public int Id { get; set; }
        public int SectionId { get; set; }
        public int SortOrder { get; set; }
        /// <summary>
        /// Holds one of the ContentType strings, which PropertiesHelper maps to the matching
        /// properties class.
        /// </summary>
        public string Type { get; set; }
        public T Properties { get; set; }
    }
}

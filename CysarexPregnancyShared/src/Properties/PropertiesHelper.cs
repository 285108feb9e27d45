/*
 * Maps a ContentType string to its properties class and builds an empty instance of that class.
 * CreateInstance calls GetImplementationType and then Activator with the parameterless
 * constructor, so each mapped class needs one. Matching is exact and case-sensitive, and any other
 * string, including null, reaches the default case and throws.
 */
using System;

namespace Cysarex.Pregnancy.Shared.Properties
{
    public static class PropertiesHelper
    {
        public static IProperties CreateInstance(string contentType)
        {
            var implementationType = GetImplementationType(contentType);
            // Returns a blank object with every property at its default value, ready for the
            // caller to fill in.
            return (IProperties)Activator.CreateInstance(implementationType);
        }

        public static Type GetImplementationType(string contentType)
        {
            switch (contentType)
            {
                case Shared.Contents.ContentType.HTML:
                    return typeof(HtmlProperties);
                case Shared.Contents.ContentType.Text:
                    return typeof(TextProperties);
                case Shared.Contents.ContentType.Date:
                    return typeof(DateProperties);
                case Shared.Contents.ContentType.Checkbox:
                    return typeof(CheckboxProperties);
                case Shared.Contents.ContentType.Radio:
                    return typeof(RadioProperties);
                case Shared.Contents.ContentType.WeekByWeek:
                    return typeof(WeekByWeekProperties);
                case Shared.Contents.ContentType.Map:
                    return typeof(MapProperties);
                case Shared.Contents.ContentType.SectionNav:
                    return typeof(SectionNavProperties);
                default:
                    // A new ContentType added without a case here makes both methods throw for
                    // that type.
                    throw new Exception($"Can't resolve implementation type for {contentType} content");
            }
        }
    }
}

/*
 * String names of content kinds; PropertiesHelper switches on these exact values to choose each
 * properties class, so renaming one breaks that mapping.
 */
namespace Cysarex.Pregnancy.Shared.Contents
{
    public static class ContentType
    {
        public const string HTML = "HTML";
        public const string Text = "Text Input";
        public const string Date = "Date Input";
        public const string Checkbox = "Checkbox Input";
        public const string Radio = "Radio Input";
        public const string WeekByWeek = "Week by Week";
        public const string Map = "Map";
        public const string SectionNav = "Section Nav";
    }
}

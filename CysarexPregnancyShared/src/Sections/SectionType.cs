/*
 * Section type names; WeekByWeek has the same text as ContentType.WeekByWeek but is a separate
 * constant in a separate class.
 */
namespace Cysarex.Pregnancy.Shared.Sections
{
    public static class SectionType
    {
        public const string WeekByWeek = "Week by Week";
        public const string Education = "Education & Resources";
        public const string Labor = "Labor & Birth";
        public const string AfterBaby = "After Baby";
        public const string PregnancyTools = "Pregnancy Tools";
        public const string LaborTools = "Labor Tools";
        public const string BabyTools = "Baby Tools";
        public const string Settings = "Settings";
    }
}

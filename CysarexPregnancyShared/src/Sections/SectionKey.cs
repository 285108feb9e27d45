/*
 * Fixed section keys, already in the lowercase hyphenated form that FormatKey produces.
 */
namespace Cysarex.Pregnancy.Shared.Sections
{
    public static class SectionKey
    {
        public const string PregnancyJournal = "tools-pregnancy-journal";
        public const string LaborInstructions = "dr-instructions-for-labor";
        public const string PrenatalVisits = "prenatal-visits";
        public const string BabyJournal = "baby-journal";
        public const string LaborPreferences = "labor-preferences";
        public const string EarlyLaborChecklist = "early-labor-checklist";
    }
}

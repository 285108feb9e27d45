/*
 * Known layout keys, already in the lowercase hyphenated form that FormatKey produces.
 */
namespace Cysarex.Pregnancy.Shared.Layouts
{
    public static class LayoutKey
    {
        public const string LogCell = "logcell";
        public const string ClassDetails = "class-details";
        public const string ClassDetailsSession = "class-details-session";
    }
}

/*
 * Glyph strings for the simple-line-icons font, each a single private-use Unicode character, so
 * they appear as icons only when drawn with FontName.SimpleLineIcons.
 */
namespace Cysarex.Pregnancy.Shared.Layouts
{
    public static class SimpleLineIcon
    {
        public const string ArrowLeft = "\ue605";
        public const string ArrowRight = "\ue606";
        public const string ArrowDown = "\ue604";
        public const string Camera = "\ue07f";
        public const string Share = "\ue05b";
        public const string Trash = "\ue054";
        public const string Note = "\ue060";
        public const string Login = "\ue066";
        public const string Calendar = "\ue075";
        public const string Question = "\ue05d";
        public const string Close = "\ue082";
    }
}

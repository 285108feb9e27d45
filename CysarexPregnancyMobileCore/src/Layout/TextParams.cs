/*
 * HTML tag strings for building formatted text: a line break and bold start and end.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Layout
{
    public static class TextParams
    {
        public const string LineBreak = "<br>";
        public const string BoldStart = "<b>";
        public const string BoldEnd = "</b>";
    }
}

/*
 * A plain holder for the CSS strings that MarkupBuilder copies verbatim into the body style, such
 * as "14px" or "center".
 */
namespace Cysarex.Pregnancy.Mobile.Core.Layout
{
    public class MarkupParams
    {
        public string FontSize { get; set; }
        public string FontFamily { get; set; }
        public string Color { get; set; }
        public string TextAlign { get; set; }
    }
}

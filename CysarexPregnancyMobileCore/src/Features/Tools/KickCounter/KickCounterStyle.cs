/*
 * Font styles for the kick counter: size 36 for the count and size 24 for the timer. Each has an
 * inactive twin that differs only in colour.
 */
using Cysarex.Pregnancy.Shared.Layouts;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter
{
    public static class KickCounterStyle
    {
        public static FontStyle LabelCount = new FontStyle("OpenSans", 36, RGBColor.BlackTwo);
        public static FontStyle LabelCountInactive = new FontStyle("OpenSans", 36, RGBColor.WarmGreyTwo);
        public static FontStyle LabelTimer = new FontStyle("OpenSans", 24, RGBColor.GreyishBrownTwo);
        public static FontStyle LabelTimerInactive = new FontStyle("OpenSans", 24, RGBColor.WarmGreyTwo);
    }
}

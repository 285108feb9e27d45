/*
 * Shared font styles for the feeding screen: one OpenSans style of size 60 for the timer and two
 * size-14 styles, semibold and regular. All three use the same colour.
 */
using Cysarex.Pregnancy.Shared.Layouts;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding
{
    public static class FeedingLogStyle
    {
        public static FontStyle LabelTimer = new FontStyle("OpenSans", 60, RGBColor.BlackTwo);
        public static FontStyle LabelLastTime = new FontStyle("OpenSans-Semibold", 14, RGBColor.BlackTwo);
        public static FontStyle LabelLastFed = new FontStyle("OpenSans", 14, RGBColor.BlackTwo);
    }
}

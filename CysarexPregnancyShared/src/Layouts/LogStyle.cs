/*
 * Colors and fonts for log tables, covering a header row, alternating body rows and several cell
 * text variants. These are public static fields holding mutable objects, so every caller shares
 * one instance, and changing a property on one changes it everywhere it is used.
 */
namespace Cysarex.Pregnancy.Shared.Layouts
{
    public static class LogStyle
    {
        /// <summary>
        /// Odd rows get the off-white shade and even rows get plain white; pair this with
        /// IntExtensions.IsOdd on a row index.
        /// </summary>
        public static RGBColor GetRowBgColor(bool isOdd)
        {
            return isOdd ? RGBColor.WhiteThree : RGBColor.White;
        }

        public static RGBColor HeaderRowBgColor = RGBColor.OrangeyYellow;
        public static RGBColor HeaderCellBorderColor = RGBColor.PaleGold;
        public static RGBColor CellBorderColor = RGBColor.WhiteTwo;

        /// <summary>
        /// No line height is given, so it equals the size of 22.
        /// </summary>
        public static FontStyle TitleFont = new FontStyle("OpenSans", 22, RGBColor.BarbiePink);
        public static FontStyle SubtitleFont = new FontStyle("OpenSans", 13, RGBColor.BlackTwo, 22);
        public static FontStyle HeaderCellFont = new FontStyle("OpenSans-Semibold", 14, RGBColor.White, 16, FontAlignment.Center);
        public static FontStyle CellFont = new FontStyle("OpenSans", 11, RGBColor.GreyishBrownTwo, 17, FontAlignment.Center);
        /// <summary>
        /// Same as CellFont except for a red color that is not among the named RGBColor values.
        /// </summary>
        public static FontStyle CellWarningFont = new FontStyle("OpenSans", 11, new RGBColor(255, 43, 69), 17, FontAlignment.Center);
        public static FontStyle CellBoldFont = new FontStyle("OpenSans-Semibold", 11, RGBColor.GreyishBrownTwo, 17, FontAlignment.Center);
        public static FontStyle CellInactiveFont = new FontStyle("OpenSans", 11, RGBColor.WarmGreyTwo, 17, FontAlignment.Center);
    }
}

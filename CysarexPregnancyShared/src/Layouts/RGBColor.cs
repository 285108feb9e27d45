/*
 * Mutable RGB color with byte channels from 0 to 255, plus a palette of named static colors. The
 * palette fields are public, static and not readonly, so each one is a shared instance: assigning
 * a new color to a field, or changing R, G or B on an existing one, affects every style that holds
 * it, including those in LogStyle. The class defines no Equals, so two colors with the same
 * channels compare by reference.
 */
namespace Cysarex.Pregnancy.Shared.Layouts
{
    public class RGBColor
    {
        /// <summary>
        /// The channels are bytes, so a constant argument above 255 does not compile.
        /// </summary>
        public RGBColor(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }


        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }


        public static RGBColor HotPink = new RGBColor(228, 1, 139);
        public static RGBColor BarbiePink = new RGBColor(255, 42, 170);
        public static RGBColor OffBlue = new RGBColor(84, 111, 170);
        public static RGBColor FadedBlue = new RGBColor(107, 136, 194);
        public static RGBColor DustyOrange = new RGBColor(240, 131, 27);
        public static RGBColor OrangeyYellow = new RGBColor(253, 184, 19);
        /// <summary>
        /// SelectedTabText and DustyOrangeTwo have the same channel values but are separate
        /// instances.
        /// </summary>
        public static RGBColor SelectedTabText = new RGBColor(242, 132, 43);
        public static RGBColor BluishGreen = new RGBColor(19, 153, 117);
        public static RGBColor GreenyBlue = new RGBColor(82, 91, 162);
        public static RGBColor BlackTwo = new RGBColor(51, 51, 51);
        /// <summary>
        /// GreyishBrown and GreyishBrownTwo differ by one step in each channel.
        /// </summary>
        public static RGBColor GreyishBrown = new RGBColor(76, 76, 76);
        public static RGBColor GreyishBrownTwo = new RGBColor(77, 77, 77);
        public static RGBColor WarmGrey = new RGBColor(115, 115, 115);
        public static RGBColor WarmGreyTwo = new RGBColor(153, 153, 153);
        public static RGBColor White = new RGBColor(255, 255, 255);
        public static RGBColor WhiteOne = new RGBColor(216, 216, 216);
        public static RGBColor WhiteTwo = new RGBColor(243, 243, 243);
        public static RGBColor WhiteThree = new RGBColor(250, 250, 250);
        public static RGBColor WhiteFive = new RGBColor(235, 235, 235);
        public static RGBColor RedViolet = new RGBColor(171, 0, 104);
        public static RGBColor PinkishGrey = new RGBColor(191, 191, 191);
        public static RGBColor DustyOrangeTwo = new RGBColor(242, 132, 43);
        public static RGBColor PaleGold = new RGBColor(253, 212, 113);
    }
}

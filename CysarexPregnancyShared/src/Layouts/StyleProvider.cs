/*
 * Factory methods that return a new FontStyle on each call, so a caller can change its copy
 * without affecting others. The MakeLabel overloads chain down to the five-argument version and
 * fill in OpenSans, a line height of 22 and Left alignment wherever these are not given. Body text
 * and labels are always BlackTwo.
 */
namespace Cysarex.Pregnancy.Shared.Layouts
{
    public static class StyleProvider
    {
        public static FontStyle MakeBodyText(FontAlignment alignment)
        {
            // Body text is size 14 on a 22 line height, a spacing multiplier of about 1.57.
            return new FontStyle { Size = 14, LineHeight = 22, Name = FontName.OpenSans, Alignment = alignment, Color = RGBColor.BlackTwo };
        }

        public static FontStyle MakeLabel(int size)
        {
            return MakeLabel(size, FontName.OpenSans);
        }

        public static FontStyle MakeLabel(int size, string fontName)
        {
            return MakeLabel(size, fontName, 22);
        }

        public static FontStyle MakeLabel(int size, string fontName, FontAlignment alignment)
        {
            return MakeLabel(size, fontName, 22, alignment);
        }

        public static FontStyle MakeLabel(int size, string fontName, int lineHeight)
        {
            return MakeLabel(size, fontName, lineHeight, FontAlignment.Left);
        }

        public static FontStyle MakeLabel(int size, string fontName, int lineHeight, FontAlignment alignment)
        {
            return new FontStyle { Size = size, Name = fontName, Alignment = alignment, Color = RGBColor.BlackTwo, LineHeight = lineHeight };
        }

        public static FontStyle MakeTitle(int size)
        {
            // LineHeight stays at 0 here, so GetLineSpacingMultiplier yields 0 for titles.
            return new FontStyle { Size = size, Name = FontName.OpenSansSemiBold, Alignment = FontAlignment.Center, Color = RGBColor.White };
        }
    }
}

/*
 * Text style made of a font name, size, color, alignment and line height. The constructor
 * overloads differ only in which values the caller supplies: LineHeight defaults to the font size
 * and Alignment defaults to Left. The parameterless constructor leaves every property at its
 * default (null, 0 or Left), and StyleProvider fills those values through object initializers.
 */
namespace Cysarex.Pregnancy.Shared.Layouts
{
    public class FontStyle
    {
        public FontStyle()
        {
        }

        public FontStyle(string name, int size, RGBColor color)
        {
            Name = name;
            Size = size;
            Color = color;
            // A line height equal to the size gives a spacing multiplier of 1 in
            // GetLineSpacingMultiplier.
            LineHeight = size;
            Alignment = FontAlignment.Left;
        }

        public FontStyle(string name, int size, RGBColor color, FontAlignment alignment)
        {
            Name = name;
            Size = size;
            Color = color;
            LineHeight = size;
            Alignment = alignment;
        }

        public FontStyle(string name, int size, RGBColor color, int lineHeight)
        {
            Name = name;
            Size = size;
            Color = color;
            LineHeight = lineHeight;
            Alignment = FontAlignment.Left;
        }

        public FontStyle(string name, int size, RGBColor color, int lineHeight, FontAlignment alignment)
        {
            Name = name;
            Size = size;
            Color = color;
            LineHeight = lineHeight;
            Alignment = alignment;
        }


        public string Name { get; set; }
        public int Size { get; set; }
        public FontAlignment Alignment { get; set; }
        public int LineHeight { get; set; }
        public RGBColor Color { get; set; }
    }
}

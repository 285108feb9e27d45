/*
 * Converts the shared RGBColor to an opaque Android Color built from its red, green and blue
 * parts.
 */
using Cysarex.Pregnancy.Shared.Layouts;

namespace Cysarex.Pregnancy.Mobile.Droid.Extensions
{
    using Android.Graphics;

    public static class RGBColorExtensions
    {
        public static Color ToAndroidColor(this RGBColor rgb)
        {
            return new Color(rgb.R, rgb.G, rgb.B);
        }
    }
}

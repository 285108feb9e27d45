/*
 * Turns a font's line height into a multiple of its size, so LineHeight 22 at Size 14 gives about
 * 1.57.
 */
using Cysarex.Pregnancy.Shared.Layouts;

namespace Cysarex.Pregnancy.Shared.Extensions
{
    public static class FontStyleExtensions
    {
        public static float GetLineSpacingMultiplier(this FontStyle fontStyle)
        {
            return (float)fontStyle.LineHeight / fontStyle.Size;
        }
    }
}

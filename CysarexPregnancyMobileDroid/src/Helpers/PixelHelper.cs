using System;
using Android.Util;
using Android.Content;

namespace Cysarex.Pregnancy.Mobile.Droid.Helpers
{
    public static class PixelHelper
    {
        /// <summary>
        /// Calculates the pixel conversion of display points.
        /// </summary>
        /// <returns>The pixels from display points.</returns>
        /// <param name="context">Context.</param>
        /// <param name="displayPoints">referenced display points.</param>
        public static int PixelsFromDisplayPoints(Context context, float displayPoints)
        {
            var metrics = context.Resources.DisplayMetrics;
            return (int)Math.Round(displayPoints * metrics.Density);
        }
        /// <summary>
        /// Calculates the display point converion from pixels.
        /// </summary>
        /// <returns>The display points from pixels.</returns>
        /// <param name="context">Context.</param>
        /// <param name="pixels">pixel count.</param>
        public static int DisplayPointsFromPixels(Context context, float pixels)
        {
            var metrics = context.Resources.DisplayMetrics;
            return (int)Math.Round(pixels / metrics.Density);

        }
    }
}

using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;

namespace Cysarex.Pregnancy.Mobile.Droid.Helpers
{
    public static class ColorHelper
    {
        /// <summary>
        /// The color a Resource.Color id stands for.
        /// </summary>
        public static Color GetColorResource(this Context context, int resourceId)
        {
            return new Color(ContextCompat.GetColor(context, resourceId));
        }
    }
}

/*
 * Applies a typeface to any TextView with the normal style, so no bold or italic variant is
 * requested.
 */
namespace Cysarex.Pregnancy.Mobile.Droid.Extensions
{
    using Android.Graphics;
    using Android.Widget;

    public static class ViewExtensions
    {
        public static void SetCustomFont(this TextView txtVw, Typeface face)
        {
            txtVw.SetTypeface(face, TypefaceStyle.Normal);
        }
    }
}

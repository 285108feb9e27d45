/*
 * Sets an ImageView's picture from a drawable named at runtime, and leaves the current image in
 * place when no drawable of that name exists.
 */
namespace Cysarex.Pregnancy.Mobile.Droid.Extensions
{
    using Android.Content;
    using Android.Graphics.Drawables;
    using Android.Widget;

    public static class ImageViewExtensions
    {
        public static void SetFromDrawable(this ImageView imageView, Context context, string imageName)
        {
            var resourceId = context.GetDrawableResource(imageName);

            // 0 is what the lookup returns for an unknown name; it is never a valid resource id.
            if (resourceId != 0)
            {
                imageView.SetImageResource(resourceId);
            }
        }
    }
}

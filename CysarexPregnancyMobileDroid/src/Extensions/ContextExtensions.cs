/*
 * Looks up a drawable resource id by lower-cased name in the app package, using the application
 * context when given null. Unknown names yield 0.
 */
namespace Cysarex.Pregnancy.Mobile.Droid.Extensions
{
    using Android.Content;

    public static class ContextExtensions
    {
        public static int GetDrawableResource(this Context context, string resourceName)
        {
            if (context == null)
            {
                context = Android.App.Application.Context;
            }

            return context.Resources.GetIdentifier(resourceName.ToLower(), "drawable", context.PackageName);
        }
    }
}

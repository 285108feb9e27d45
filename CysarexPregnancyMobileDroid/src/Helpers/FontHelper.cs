/*
 * Loads each font from the app's assets the first time it is asked for and returns that same
 * Typeface on later calls, caching by font name in one static dictionary shared by every caller.
 * The three public accessors only pick a name; Get does the lookup and load.
 */
using System.Collections.Generic;
using Android.Content.Res;
using Android.Graphics;
using Cysarex.Pregnancy.Shared.Layouts;

namespace Cysarex.Pregnancy.Mobile.Droid.Helpers
{
    /// <summary>
    /// The app's fonts, read once from Assets/fonts/{FontName}.ttf.
    /// </summary>
    public static class FontHelper
    {
        /// <summary>
        /// Lives for the whole process; a name is stored only after its file loads, so a failed
        /// load is tried again on the next call.
        /// </summary>
        static readonly Dictionary<string, Typeface> typefaces = new Dictionary<string, Typeface>();

        public static Typeface OpenSans(AssetManager assets) => Get(assets, FontName.OpenSans);

        public static Typeface OpenSansSemiBold(AssetManager assets) => Get(assets, FontName.OpenSansSemiBold);

        public static Typeface SimpleLineIcons(AssetManager assets) => Get(assets, FontName.SimpleLineIcons);

        static Typeface Get(AssetManager assets, string fontName)
        {
            if (!typefaces.TryGetValue(fontName, out var typeface))
            {
                typeface = Typeface.CreateFromAsset(assets, $"fonts/{fontName}.ttf");
                typefaces[fontName] = typeface;
            }

            return typeface;
        }
    }
}

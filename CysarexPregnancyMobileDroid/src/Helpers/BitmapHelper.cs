/*
 * Decodes an image file and, on each exception, raises InSampleSize by one and tries again.
 */
using System;
using Android.Graphics;

namespace Cysarex.Pregnancy.Mobile.Droid.Helpers
{
    public static class BitmapHelper
    {
        public static Bitmap GenerateScaledBitmapWithRetryFromPath(string path, BitmapFactory.Options options)
        {
            Bitmap bitmap;
            try
            {
                bitmap = BitmapFactory.DecodeFile(path, options);
            }
            catch (Exception)
            {
                // The caller's options object is changed in place, so it holds the last sample
                // size tried. A null from DecodeFile is returned as it is, because only exceptions
                // cause a retry.
                options.InSampleSize = options.InSampleSize + 1;
                return GenerateScaledBitmapWithRetryFromPath(path, options);
            }
            return bitmap;
        }
    }
}

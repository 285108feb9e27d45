/*
 * Shared layout sizes as static fields. Configure marks the device as small when the system
 * display is under 350 pixels wide and narrows horizontal padding from 32 to 22; for example, a
 * 320-pixel-wide display gives PaddingX 22. The fields keep their defaults until Configure is
 * called.
 */
using Android.Content.Res;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Shared
{
    public static class LayoutParams
    {
        public static int PaddingX = 32;
        public static int PaddingY = 16;
        public static int LabelMargin = 8;
        public static int RowLabelHeight = 60;
        public static int ModalTitleLabelHeight = 50;
        public static int ModalButtonHeight = 40;
        public static bool IsSmallDevice = false;

        public static void Configure()
        {
            IsSmallDevice = Resources.System.DisplayMetrics.WidthPixels < 350;
            PaddingX = IsSmallDevice ? 22 : 32;
        }
    }
}

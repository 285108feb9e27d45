using Android.Content;
using Android.Support.V4.View;
using Android.Util;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    /// <summary>
    /// The pager of the week by week images (fed by ImagePagerAdapter).
    /// </summary>
    public class ImageViewPager : ViewPager
    {
        public ImageViewPager(Context context)
            : base(context)
        {
        }

        public ImageViewPager(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }
}

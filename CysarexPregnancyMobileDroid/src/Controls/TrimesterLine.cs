using Android.Content;
using Android.Util;
using Android.Views;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    /// <summary>
    /// The line under the week by week header showing how far the pregnancy is (0 to 1).
    /// </summary>
    public class TrimesterLine : View
    {
        public TrimesterLine(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public float Progress { get; private set; }

        public void SetProgress(float progress)
        {
            Progress = progress;
            Invalidate();
        }
    }
}

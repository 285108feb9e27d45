using Android.Content;
using Android.Widget;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    /// <summary>
    /// A tab header of TopTabBarFragment; its title names the tab.
    /// </summary>
    public class TopBarBarButton : Button
    {
        public TopBarBarButton(Context context)
            : base(context)
        {
            SetAllCaps(false);
        }

        public string Title => Text;

        public void SetTitle(string title)
        {
            Text = title;
        }
    }
}

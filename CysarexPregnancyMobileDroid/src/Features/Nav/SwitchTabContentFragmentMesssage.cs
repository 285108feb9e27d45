using Android.Support.V4.App;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Nav
{
    // Provides a fragment that will be linked to tab host fragment
    public class SwitchTabContentFragmentMesssage
    {
        public SwitchTabContentFragmentMesssage(Fragment fragment)
        {
            Fragment = fragment;
        }

        public Fragment Fragment { get; }
    }
}

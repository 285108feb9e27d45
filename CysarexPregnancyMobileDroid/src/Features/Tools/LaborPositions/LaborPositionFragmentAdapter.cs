/*
 * FragmentPagerAdapter over a list of labor positions: Count is the list size, and each page is a
 * new pager fragment built from that item's name, image name and description.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using Android.Views;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborPositions;
using Java.Lang;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.LaborPositions
{
    public class LaborPositionFragmentAdapter : FragmentPagerAdapter
    {
        List<LaborPosition> laborPositions;
        public LaborPositionFragmentAdapter(FragmentManager fm, List<LaborPosition> laborPositions) : base(fm)
        {
            this.laborPositions = laborPositions;
        }

        public override int Count
        {
            get
            {
                return laborPositions.Count;
            }
        }

        /// <summary>
        /// FragmentPagerAdapter only calls this when its fragment manager has no fragment for that
        /// position yet; pages created earlier are reused.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            return LaborPositionPagerFragment.CreateNewInstance(laborPositions[position].Name, laborPositions[position].ImageName, laborPositions[position].Description);
        }

        /// <summary>
        /// Defers to the base, which detaches the page's fragment instead of removing it, so it can
        /// be reattached later.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Object view)
        {
            base.DestroyItem(container, position, view);
        }
    }
}

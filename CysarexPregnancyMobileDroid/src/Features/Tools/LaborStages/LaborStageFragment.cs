/*
 * Shows labor stages as pages that can be swiped. When its view is built, the host fragment asks
 * the mediator for the list of stages and hands that list to a pager adapter. It then links a tab
 * strip to the pager so tabs and swipes stay in step, and sets the activity title. The adapter
 * reports one page per list item and creates the page fragment for a position when the pager asks
 * for it.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Envoc.Core.Common.Mediator;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborStages;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Fragment = Android.Support.V4.App.Fragment;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.LaborStages
{
    public class LaborStageFragment : BaseFragment
    {
        ViewPager viewPager;
        LaborStageFragmentAdapter adapter;
        List<LaborStage> laborStages;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The stage list must be loaded before the adapter is built, because the adapter keeps
            // this list and reads its Count as the number of pages.
            GetItems();

            View view = inflater.Inflate(Resource.Layout.fragment_labor_stage, container, false);

            viewPager = view.FindViewById<ViewPager>(Resource.Id.viewpager);
            adapter = new LaborStageFragmentAdapter(ChildFragmentManager, laborStages);
            viewPager.Adapter = adapter;
            // Keeps one page on each side of the current page built. With three stages and page 0
            // showing, pages 0 and 1 stay alive.
            viewPager.OffscreenPageLimit = 1;

            var tabs = view.FindViewById<Android.Support.Design.Widget.TabLayout>(Resource.Id.labor_stage_tab);
            tabs.SetupWithViewPager(viewPager, true);
            // The cast requires the host activity to be MainActivity; any other host throws
            // InvalidCastException here.
            var activity = (MainActivity) Activity;
            activity.ChangeTitle("Labor Stages");

            return view;
        }

        protected void GetItems()
        {
            var request = new GetLaborStagesQuery();
            laborStages = Mediator.Request<List<LaborStage>>(request);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Reads viewPager, which is set only in OnCreateView, so this expects the view to have
            // been created.
            viewPager.Adapter.Dispose();
        }
    }
    public class LaborStageFragmentAdapter : Android.Support.V4.App.FragmentPagerAdapter
    {
        /// <summary>
        /// Holds the same list reference the host passed in, so the page count and page content
        /// follow that list.
        /// </summary>
        List<LaborStage> laborStages;
        public LaborStageFragmentAdapter(Android.Support.V4.App.FragmentManager fm, List<LaborStage> laborStages) : base(fm)
        {
            this.laborStages = laborStages;
        }

        public override int Count
        {
            get
            {
                return laborStages.Count;
            }
        }

        public override Fragment GetItem (int position)
        {
			// The position is used directly as a list index, so it must be in 0..Count-1; the
			// pager derives its positions from Count.
			return LaborStagePagerFragment.CreateNewInstance (laborStages [position]);
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object view)
        {
            base.DestroyItem(container, position, view);
        }
    }
}

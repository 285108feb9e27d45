/*
 * Lets the user page through labor positions. The items are fetched synchronously through a
 * mediator query into a field, handed to an adapter that builds one child page per item on the
 * child fragment manager, and the tab layout is bound to the pager so each page gets a tab.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborPositions;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;


namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.LaborPositions
{
	public class LaborPositionFragment : PaneNavFragment<LaborPosition>
	{
		ViewPager viewPager;

		LaborPositionFragmentAdapter adapter;
		List<LaborPosition> laborPositions;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.labor_positions_fragment, container, false);

			// Must run before the adapter is built, because the adapter keeps a reference to this
			// list.
			this.GetItems();

			viewPager = view.FindViewById<ViewPager>(Resource.Id.vPager);
			adapter = new LaborPositionFragmentAdapter(ChildFragmentManager, laborPositions);

			viewPager.Adapter = adapter;
			// Keeps one page on each side of the current one alive, so swiping to a neighbouring
			// page does not rebuild it.
			viewPager.OffscreenPageLimit = 1;

			var tabLayout = view.FindViewById<TabLayout>(Resource.Id.sliding_tabs);
			// With auto-refresh set, the tabs are rebuilt whenever the adapter's data changes.
			tabLayout.SetupWithViewPager(viewPager, true);

			((MainActivity)Activity).ChangeTitle(@"Labor Positions");

			return view;
		}


		protected override List<LaborPosition> GetItems()
		{
			laborPositions = Mediator.Request(new GetLaborPositionsQuery());
			return laborPositions;
		}

		/// <summary>
		/// The adapter is disposed once the fragment is destroyed.
		/// </summary>
		public override void OnDestroy()
		{
			base.OnDestroy();
			viewPager.Adapter.Dispose();
		}
	}
}

/*
 * Shows named tabs as a row of equal-width buttons above a ViewPager whose pages are the fragments
 * registered through AddTab. Buttons and pages are matched by position, since both follow the
 * dictionary's enumeration order. The button dictionary outlives the view, so on a recreated view
 * the existing buttons are moved into the new container rather than made again, and the tab
 * selected before OnPause is restored. Click handlers are attached in Configure and removed in
 * Deconfigure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.OS;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Droid.Controls;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Android.Support.V4.View;
using Android.Support.V4.App;
using Cysarex.Pregnancy.Mobile.Droid.Messages;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Nav
{
    /// <summary>
    /// Pager adapter over a fixed array of fragments: page i is fragments[i], and the page count is
    /// the array length.
    /// </summary>
    public class TopTabBarFragmentAdapter : FragmentStatePagerAdapter
    {
        private readonly Fragment[] fragments;

        public TopTabBarFragmentAdapter(FragmentManager fragmentManager, Fragment[] fragments)
            : base(fragmentManager)
        {
            this.fragments = fragments;
        }

        public override int Count => fragments.Length;

        public override Fragment GetItem(int sectionNumber)
        {
            return fragments[sectionNumber];
        }

        public override void RestoreState(IParcelable state, Java.Lang.ClassLoader loader)
        {
            base.RestoreState(state, loader);
        }
    }

    public class TopTabBarFragment : BaseFragment
    {
        private View view;
        private LinearLayout topTabBarButtonContainer;

        private readonly Dictionary<string, Fragment> fragments;
        private readonly Dictionary<string, TopBarBarButton> tabButtons;

        private ViewPager viewPager;
        private TopTabBarFragmentAdapter adapter;

        private string selectedTab;
        private bool openedOnce;
        private LinearLayout testLayout;

        public TopTabBarFragment()
        {
            fragments = new Dictionary<string, Fragment>();
            tabButtons = new Dictionary<string, TopBarBarButton>();
        }

        /// <summary>
        /// Tabs must be added before the view is created, because OnCreateView builds the pager and
        /// buttons from them; a repeated name throws from Dictionary.Add.
        /// </summary>
        public void AddTab(string name, Fragment fragment)
        {
            fragments.Add(name, fragment);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.TopTabBarFragment, container, false);

            topTabBarButtonContainer = view.FindViewById<LinearLayout>(Resource.Id.topTabBarButtonContainer);
            viewPager = view.FindViewById<ViewPager>(Resource.Id.viewPager);
            var source = fragments.Select(x => x.Value);
            adapter = new TopTabBarFragmentAdapter(ChildFragmentManager, source.ToArray());
            viewPager.Adapter = adapter;

            // Keeps the pager's state out of its parent's saved view state.
            viewPager.SaveFromParentEnabled = false;

            // The screen width is split evenly, so 1080 px across 3 tabs gives 360 px each; at
            // least one tab is required.
            var tabWidth = Resources.DisplayMetrics.WidthPixels / fragments.Count;

            foreach (var item in fragments)
            {
                var tabButton = new TopBarBarButton(Context);
                tabButton.SetTitle(item.Key);

                if (!tabButtons.ContainsKey(item.Key))
                {
                    tabButtons.Add(item.Key, tabButton);
                    tabButton.LayoutParameters = new LinearLayout.LayoutParams(tabWidth, PixelHelper.PixelsFromDisplayPoints(Context, 45));
                    topTabBarButtonContainer.AddView(tabButton);
                }
                else
                {
                    // A button kept from an earlier view is detached from its old parent first,
                    // since a view can have only one parent.
                    var parentView = tabButtons[item.Key].Parent as ViewGroup;

                    parentView.RemoveView(tabButtons[item.Key]);
                    topTabBarButtonContainer.AddView(tabButtons[item.Key]);
                }
            }

            // openedOnce is set only in OnPause, so the first view selects the first tab and later
            // views restore selectedTab.
            if (!openedOnce)
            {
                // Visually select the first button
                var first = fragments.Keys.First();
                SetSelectedTab(first);
            }
            else
            {
                // This call returns early because selectedTab already equals the name, which is
                // why the button state and pager position are set directly below.
                SetSelectedTab(selectedTab);

                var viewButtonPreviouslySelected = tabButtons[selectedTab];
                viewButtonPreviouslySelected.Selected = true;

                var index = tabButtons.Values.ToList().IndexOf(viewButtonPreviouslySelected);
                viewPager.SetCurrentItem(index, false);
            }

            // Keeps up to two pages on each side of the current one alive.
            viewPager.OffscreenPageLimit = 2;

            return view;
        }

        public override void OnPause()
        {
            openedOnce = true;
            base.OnPause();
        }

        protected override void Configure()
        {
            foreach (var tabButton in tabButtons.Values)
            {
                tabButton.Click += HandleTabButtonClicked;
            }
        }

        protected override void Deconfigure()
        {
            foreach (var tabButton in tabButtons.Values)
            {
                tabButton.Click -= HandleTabButtonClicked;
            }
        }

        public void SetSelectedTab(string tabName)
        {
            // Unknown names and the tab already selected are ignored.
            if (!fragments.ContainsKey(tabName) || selectedTab == tabName)
            {
                return;
            }

            // deselect the previous tab
            if (selectedTab != null)
            {
                tabButtons[selectedTab].Selected = false;
            }

            selectedTab = tabName;

            var viewToSelect = tabButtons[selectedTab];
            viewToSelect.Selected = true;

            // The button's position in the dictionary order is its page index.
            var index = tabButtons.Values.ToList().IndexOf(viewToSelect);
            viewPager.SetCurrentItem(index, false);
        }

        private void HandleTabButtonClicked(object sender, EventArgs e)
        {
            var button = sender as TopBarBarButton;

            if (button != null)
            {
                SetSelectedTab(button.Title);
                button.Selected = true;
                // Pauses and resumes the first page on every click, whichever tab was chosen.
                adapter.GetItem(0).OnPause();
                adapter.GetItem(0).OnResume();
            }

            // Tabs whose title contains "History" also publish a message to refresh the log filter
            // content.
            if (button.Title.Contains("History"))
            {
                Messenger.Publish(new RefreshLogFilterContentMessage());
            }
        }
    }
}

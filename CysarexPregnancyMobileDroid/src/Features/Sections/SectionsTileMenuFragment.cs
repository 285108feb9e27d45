  /*
   * Shows sections as a grid of tiles and opens the one the user taps. OnCreate creates an empty
   * adapter, then lets the base class send the sections request. OnCreateView puts that adapter
   * on the GridView. SectionsLoaded fills the adapter and keeps the same list so a tapped grid
   * position can be matched to its section. A tap sends a LoadSectionCommand through the Mediator
   * and sets the host activity's title to the section's name.
   */
  namespace Cysarex.Pregnancy.Mobile.Droid.Features.Sections
  {
      using Android.OS;
      using Android.Views;
      using Android.Widget;
      using Plugin.Permissions;
      using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
      using Cysarex.Pregnancy.Mobile.Core.TableViews.UI;
      using Cysarex.Pregnancy.Mobile.Droid.Extensions;
      using Cysarex.Pregnancy.Mobile.Droid.Features.Sections;
      using Cysarex.Pregnancy.Mobile.Droid.UI.ListViewAdapters;
      using System.Collections.Generic;
      using System.Linq;
      using System.Runtime;
      using System.Runtime.CompilerServices;
      using Cysarex.Pregnancy.Mobile.Droid.Configuration;
      using Android.Support.V4.Content;
      using Android.Support.V7.Widget;
      using Android.Support.V4.App;
      using Android.Database;
      using Android.Provider;
      using Java.IO;

      public class SectionsTileMenuFragment : SectionListFragment
  {
        /// <summary>
        /// This list is null until SectionsLoaded runs. The click handler indexes into it by grid
        /// position.
        /// </summary>
        List<Section> sections;

        GridView gridView;

        SectionTileMenuCellAdapter sectionTileAdapter;

        public override void OnCreate(Bundle savedInstanceState)
        {
            // The adapter starts with an empty list, so the grid shows no tiles until
            // SectionsLoaded supplies items. Because the adapter belongs to the fragment and not
            // to the view, it keeps its items when the view is rebuilt. It exists before the base
            // class sends the request, whose answer may come back within base.OnCreate.
            sectionTileAdapter = new SectionTileMenuCellAdapter(AppState.CurrentActivity, new List<Section>());
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself. Attaching it here as well would give the view two parents, which
            // Android rejects.
            var view = inflater.Inflate(Resource.Layout.fragment_section_tile_menu, container, false);
            gridView = view.FindViewById<GridView>(Resource.Id.gridView);
            gridView.Adapter = sectionTileAdapter;
            return view;
        }

        protected override void Configure()
        {
            // Configure uses gridView, so it must run after OnCreateView has found the grid.
            // Deconfigure removes the same handler so it is never attached twice.
            gridView.ItemClick += HandleGridViewItemSelected;
        }

        protected override void Deconfigure()
        {
            gridView.ItemClick -= HandleGridViewItemSelected;
        }

        public override void SectionsLoaded(List<Section> sections)
        {
            // The same list is kept here and given to the adapter. The click handler depends on
            // grid positions matching indexes in this list.
            this.sections = sections;
            sectionTileAdapter.SetItems(sections);
            sectionTileAdapter.NotifyDataSetChanged();
        }

        void HandleGridViewItemSelected(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The section at the tapped position is loaded first and then used for the title.
            // Activity is cast to MainActivity, so hosting this fragment in any other activity
            // throws InvalidCastException on the first tap.
            Mediator.Execute(new LoadSectionCommand(sections.ElementAt(e.Position)));
            ((MainActivity)Activity).ChangeTitle(sections.ElementAt(e.Position).Name);
        }
  }
}

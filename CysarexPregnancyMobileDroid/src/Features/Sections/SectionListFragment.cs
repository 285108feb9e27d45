  /*
   * Base class for fragments that show the sections of one type. A caller first passes the type to
   * Initialize, which keeps it in the fragment's arguments. OnCreate then asks the Mediator for the
   * matching sections, and the list comes back through the abstract SectionsLoaded, which each
   * subclass implements to display it.
   */
  namespace Cysarex.Pregnancy.Mobile.Droid.Features.Sections
  {
      using Android.OS;
      using Android.Support.V4.App;
      using Android.Views;
      using Android.Widget;
      using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
      using Cysarex.Pregnancy.Mobile.Core.TableViews.UI;
      using Cysarex.Pregnancy.Mobile.Droid.Features.Sections;
      using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
      using Cysarex.Pregnancy.Mobile.Droid.UI.ListViewAdapters;
      using Android.Runtime;
      using Android.Graphics;
      using Android.Database;
      using Android.Provider;
      using Java.IO;
      using Android.Support.V4.Content;
      using Android.Support.Design.Widget;
      using Plugin.Permissions;
      using System.Collections.Generic;

      public abstract class SectionListFragment : BaseFragment
  {
        /// <summary>
        /// Read in OnCreate from the arguments Initialize sets, which the system keeps when it
        /// creates the fragment again.
        /// </summary>
        string sectionType;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            sectionType = Arguments?.GetString(nameof(sectionType));
            // The query is sent once for each OnCreate, and its result is delivered later through
            // the SectionsLoaded callback. Subclasses must be ready to receive the list whether or
            // not their views exist yet.
            Mediator.RequestAsync<List<Section>>(new GetSectionsByTypeQuery(sectionType), SectionsLoaded);
        }

        public virtual void Initialize(string sectionType)
        {
            this.sectionType = sectionType;
            Arguments = new Bundle();
            Arguments.PutString(nameof(sectionType), sectionType);
        }

        public abstract void SectionsLoaded(List<Section> sections);
   }
}

/*
 * Holds a title and an HTML string given through Initialize and inflates the fragment_html_view
 * layout, returning it as the fragment's view.
 */
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;



namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    public class HtmlViewFragment : BaseFragment
    {
        private HtmlContentFragment htmlFragment;
        private string html;
        private string title;
        private float? htmlHeight;

        public HtmlViewFragment()
        {
        }

        /// <summary>
        /// Takes its data here rather than in the constructor, which stays parameterless.
        /// </summary>
        public void Initialize(string title, string html)
        {
            this.title = title;
            this.html = html;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_html_view, container, false);
            LinearLayout root = view.FindViewById<LinearLayout>(Resource.Id.fragment_html_view_root);

            return view;
        }
    }
}

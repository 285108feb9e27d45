/*
 * Shows a tappable row that links to another section. OnCreateView inflates the ContentSectionNav
 * layout, sets the fonts and hooks the row's click. Configure fills the title, an icon glyph and a
 * thumbnail drawable named by ImageName. A tap runs LoadSectionByKeyCommand with SectionKey
 * through the mediator. CalculateContentHeight returns a fixed 75.
 */
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    using System;

    using Android.OS;
    using Android.Views;
    using Android.Widget;

    using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
    using Cysarex.Pregnancy.Mobile.Droid.Configuration;
    using Cysarex.Pregnancy.Mobile.Droid.Extensions;
    using Cysarex.Pregnancy.Mobile.Droid.Helpers;
    using Resource = Cysarex.Pregnancy.Mobile.Droid.Resource;

    public class SectionNavContentFragment : ContentTypeFragment<SectionNavProperties>
    {
        private ImageView imgThumbnail;
        private TextView title;
        private TextView icon;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.ContentSectionNav, container, false);
            // Attached once to the root view here rather than in Configure, so Deconfigure has no
            // handler to remove.
            view.Click += HandleViewClicked;

            this.imgThumbnail = view.FindViewById<ImageView>(Resource.Id.imgThumbnail);
            this.title = view.FindViewById<TextView>(Resource.Id.lblTitle);
            this.icon = view.FindViewById<TextView>(Resource.Id.lblIcon);

            this.title.Typeface = FontHelper.OpenSansSemiBold(Context.Assets);
            this.icon.Typeface = FontHelper.SimpleLineIcons(Context.Assets);
            return view;
        }

        protected override void Configure()
        {
            this.title.Text = Properties.Text;
            this.icon.Text = "\uE606";

            // Leaves the thumbnail unchanged when no drawable matches ImageName.
            this.imgThumbnail.SetFromDrawable(Context, Properties.ImageName);
        }

        protected override void Deconfigure()
        {
            base.Deconfigure();
        }

        void HandleViewClicked(object sender, EventArgs e)
        {
            Mediator.Execute(new LoadSectionByKeyCommand(Properties.SectionKey));
        }

        public override int CalculateContentHeight()
        {
            return 75;
        }
    }
}

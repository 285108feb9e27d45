/*
 * Shows a block of HTML help text in a modal whose footer holds a single Done button that closes
 * it. A caller resolves the fragment, calls Initialize with a title and markup, and then shows it.
 * The overrides hand the ModalFragment base that title, a ContentsFragment built from the markup,
 * and the footer. The Done button is created in GetModalFooter but only wired up in Configure, so
 * the footer has to be built before Configure runs.
 */
using Android.OS;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Droid.Features.Contents;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Android.Views;
using Android.Content;
using System.Collections.Generic;
using Cysarex.Pregnancy.Shared.Contents;
using Android.Graphics;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    public class HelpModalFragment : ModalFragment
    {
        string title;
        string markup;

        int contentHeight = 55;
        Button doneBtn;
        
        ContentsFragment contentsFragment;

        /// <summary>
        /// Must be called before the modal asks for its title or content, since GetTitle and
        /// GetModalContent read these two fields.
        /// </summary>
        public void Initialize(string title, string markup)
        {
            this.title = title;
            this.markup = markup;
        }

        public static HelpModalFragment NewInstance(Bundle bundle)
        {
            return new HelpModalFragment { Arguments = bundle };
        }

        public override int GetContentHeight() => contentHeight;

        /// <summary>
        /// Wraps the markup as the single entry of the content list that the ContentsFragment
        /// displays under the stored title.
        /// </summary>
        public override Android.Support.V4.App.Fragment GetModalContent()
        {
            // create fragment
            List<ContentDto> content = new List<ContentDto>
            {
                ContentHelper.CreateHtml(this.markup)
            };

            contentsFragment = App.Resolve<ContentsFragment>();
            contentsFragment.Initialize(content, null, title, false);

            return contentsFragment;
        }

        public override LinearLayout GetModalFooter()
        {
            // The footer and the Done button share this one set of layout parameters: full width,
            // with the height wrapping the content.
            LinearLayout.LayoutParams footerParams = new LinearLayout.LayoutParams(
             ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

            LinearLayout modal_footer = new LinearLayout(Context)
            {
                LayoutParameters = footerParams
            };

            modal_footer.SetBackgroundColor(Color.Pink);

            doneBtn = new Button(Context)
            {
                LayoutParameters = footerParams
            };
            doneBtn.SetBackgroundColor(Context.GetColorResource(Resource.Color.colorPrimary));
            doneBtn.Text = "Done";
            doneBtn.SetTextColor(Context.GetColorResource(Resource.Color.colorPrimaryText));
            doneBtn.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);
            doneBtn.SetAllCaps(false);

            modal_footer.AddView(doneBtn);

            return modal_footer;

        }

        public override string GetTitle()
        {
            return title;
        }

        protected override void Configure()
        {
            base.Configure();
            // doneBtn is null until GetModalFooter has run, and the handler attached here is
            // detached again in Deconfigure.
            doneBtn.Click += DoneBtnClicked;
        }

        protected override void Deconfigure()
        {
            base.Deconfigure();
            doneBtn.Click -= DoneBtnClicked;
        }

        public override void Dismiss()
        {
            base.Dismiss();
        }
        private void DoneBtnClicked(object sender, System.EventArgs e)
        {
            Dismiss();
        }
    }
}

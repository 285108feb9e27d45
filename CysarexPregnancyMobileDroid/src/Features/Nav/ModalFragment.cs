/*
 * Base for full-screen modal dialogs, where a shared view_modal layout holds a title, a content
 * slot and a footer, and subclasses supply the content fragment and the footer row. OnCreateView
 * fills the layout once from GetTitle, GetModalContent and GetModalFooter, and OnStart then
 * stretches the dialog window over the whole screen.
 */
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Nav
{
    public abstract class ModalFragment : BaseDialogFragment
    {
        private View modalView;
        private TextView modalTxt;
        private LinearLayout modalFooter;

        private string title;
        private int contentHeight;
        public abstract Fragment GetModalContent();
        public abstract LinearLayout GetModalFooter();

        public override void OnStart()
        {
            base.OnStart();
            // This runs after base.OnStart so the dialog's window exists; both dimensions match
            // the parent so the modal covers the screen.
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        }

        public virtual string GetTitle()
        {
            return title;
        }

        public virtual int GetContentHeight()
        {
            return contentHeight;
        }

        public virtual int GetFooterHeight()
        {
            return Shared.LayoutParams.ModalButtonHeight;
        }

        public virtual int GetModalWidth()
        {
            // Screen width minus the horizontal padding on both sides; e.g. a 1080 px screen with
            // PaddingX of 20 gives 1040 px.
            return Resources.DisplayMetrics.WidthPixels - Shared.LayoutParams.PaddingX * 2;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            modalView = inflater.Inflate(Resource.Layout.view_modal, container, false);
            modalFooter = modalView.FindViewById<LinearLayout>(Resource.Id.modal_footer);
            modalTxt = modalView.FindViewById<TextView>(Resource.Id.modal_text);
            modalTxt.Text = GetTitle();
            // The content fragment goes through the child fragment manager because it lives inside
            // this fragment's own view.
            ChildFragmentManager.BeginTransaction()
                                .Add(Resource.Id.modal_content, GetModalContent())
                                .Commit();
            modalFooter.AddView(GetModalFooter());

            // Taps outside the modal do not close it.
            Dialog.SetCanceledOnTouchOutside(false);

            return modalView;
        }
    }
}

/*
 * Modal that edits one item through an IToolModalHandler, with Cancel and Save buttons side by
 * side in its footer. Initialize must supply the handler before the modal asks for its title or
 * content, since both read it. Save starts disabled and is enabled or disabled from
 * handler.IsValid each time a ToolValueChanged message arrives. Either button lets the handler
 * save or cancel, clears the handler's item, dismisses the modal and then runs the matching
 * callback if one was given.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Nav;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Droid.Features.Contents;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Shared.Contents;
using Envoc.Core.Common.Data;
using System;
using System.Collections.Generic;
using Android.Graphics;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    public class ToolModalFragment<T> : ModalFragment
        where T : class, IIdentifiable, new()
    {
        IToolModalHandler<T> handler;
        ContentsFragment contentsFragment;
        List<ContentDto> contents;
        Action afterSave;
        Action afterCancel;

        int contentHeight;
        Button cancelBtn, saveBtn;

        public void Initialize(IToolModalHandler<T> handler, Action afterSave = null, Action afterCancel = null)
        {
            this.handler = handler;
            this.afterSave = afterSave;
            this.afterCancel = afterCancel;
        }

        public static ToolModalFragment<T> NewInstance(Bundle bundle)
        {
            return new ToolModalFragment<T> { Arguments = bundle };
        }

        public override string GetTitle() => handler.GetTitle();
        public override int GetContentHeight() => contentHeight;
        public override Android.Support.V4.App.Fragment GetModalContent()
        {
            // Contents are fetched from the handler on each call, and the handler is passed on to
            // the ContentsFragment. The ContentsFragment gets an empty title, while the modal's
            // title comes from GetTitle.
            contents = handler.GetModalContents();

            contentsFragment = App.Resolve<ContentsFragment>();
            contentsFragment.Initialize(contents, handler, string.Empty, false);

            return contentsFragment;
        }

        public override LinearLayout GetModalFooter()
        {
            // Both buttons share these parameters with weight 1 in a horizontal footer, so
            // leftover width is split evenly. For example, buttons 100 and 80 px wide in a 400 px
            // footer leave 220 px, giving them 210 and 190 px.
            LinearLayout.LayoutParams childParams = new LinearLayout.LayoutParams(
              ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
            childParams.Weight = 1;


            LinearLayout modalFooter = new LinearLayout(Context)
            {
                LayoutParameters = new LinearLayout.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent),
                Orientation = Orientation.Horizontal
            };

            cancelBtn = new Button(Context)
            {
                LayoutParameters = childParams
                
            };
            cancelBtn.SetBackgroundColor(Context.GetColorResource(Resource.Color.colorPrimary));
            cancelBtn.Text = "Cancel";
            cancelBtn.SetTextColor(Context.GetColorResource(Resource.Color.colorPrimaryText));
            cancelBtn.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);
            cancelBtn.SetAllCaps(false);

            //save button
            saveBtn = new Button(Context)
            {
                LayoutParameters = childParams
            };
            saveBtn.SetBackgroundColor(Context.GetColorResource(Resource.Color.colorPrimary));
            saveBtn.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);
            saveBtn.Text = "Save";
            saveBtn.SetAllCaps(false);
            saveBtn.SetTextColor(Context.GetColorResource(Resource.Color.blueGrayLight));
            // Save starts disabled with the muted color until Configure's first validity check.
            saveBtn.Enabled = false;


            modalFooter.AddView(cancelBtn);
            modalFooter.AddView(saveBtn);

            return modalFooter;
        }

        protected override void Configure()
        {
            base.Configure();
            cancelBtn.Click += CancelBtnClicked;
            saveBtn.Click += SaveBtnClicked;
            // Checked once right away, so an item that is already valid can be saved without any
            // change. It is checked again on every ToolValueChanged message.
            UpdateValidityState();

            this.Subscribe<ToolValueChanged>((x) => {
                UpdateValidityState();
            });
        }

        

        protected override void Deconfigure()
        {
            base.Deconfigure();
            cancelBtn.Click -= CancelBtnClicked;
            saveBtn.Click -= SaveBtnClicked;
        }

        private void CancelBtnClicked(object sender, System.EventArgs e)
        {
            // The handler acts before its item is cleared, and the callback runs last, after
            // dismissal.
            handler.Cancel();
            handler.SetModalItem(null);
            Dismiss();
            afterCancel?.Invoke();
        }

        private void SaveBtnClicked(object sender, System.EventArgs e)
        {
            handler.Save();
            handler.SetModalItem(null);
            Dismiss();
            afterSave?.Invoke();
        }

        void UpdateValidityState()
        {
            // Enabled state and text color are set together in both branches, so the look matches
            // whether Save can be tapped.
            if (handler.IsValid())
            {
                saveBtn.SetTextColor(Context.GetColorResource(Resource.Color.colorAccentLight));
                saveBtn.Enabled = true;
            }
            else
            {
                saveBtn.SetTextColor(Context.GetColorResource(Resource.Color.blueGrayLight));
                saveBtn.Enabled = false;
            }
        }
    }
}

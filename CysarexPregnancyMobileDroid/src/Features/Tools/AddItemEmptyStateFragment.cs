/*
 * Empty-state fragment whose tool button opens a modal dialog for creating a new item of type T,
 * through the modal handler passed in at construction.
 */
using System;
using Android.Views;
using Envoc.Core.Common.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    using Android.OS;
    using Android.Support.V4.App;
    using System;
    using System.Collections.Generic;
    using Cysarex.Pregnancy.Mobile.Droid.Messages;

    public class AddItemEmptyStateFragment<T> : EmptyStateFragment where T : class, IIdentifiable, new()
    {
        private readonly IToolModalHandler<T> modalHandler;

        public AddItemEmptyStateFragment(IToolModalHandler<T> modalHandler)
        {
            this.modalHandler = modalHandler;
        }

        protected override void ToolButtonClicked(object sender, EventArgs e)
        {
            // The new() constraint allows a blank T to be created here, and the handler holds it
            // as the item being edited before the modal is initialized.
            modalHandler.SetModalItem(new T());
            var frag = App.Resolve<ToolModalFragment<T>>();
            frag.Initialize(modalHandler, RedirectToFragment);

            // Any earlier fragment tagged "dialog" is removed first, so only one such dialog is
            // open. The back-stack entry lets Back close it.
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            Fragment prev = FragmentManager.FindFragmentByTag("dialog");
            if (prev != null)
                ft.Remove(prev);
            ft.AddToBackStack(null);
            frag.Show(ft, "dialog");
        }

    }
}

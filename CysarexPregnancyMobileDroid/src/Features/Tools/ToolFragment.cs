/*
 * Base for tool screens, giving subclasses two helpers. OpenModal shows a ToolModalFragment that
 * edits an item through an IToolModalHandler. AddChildLogFragment places a LogFragment in a
 * container among this fragment's children. Configure and Deconfigure only pass through to
 * BaseFragment.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Envoc.Core.Common.Data;
using System;
using System.Collections.Generic;
using Plugin.LocalNotifications;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Core.Features.Nav;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    public abstract class ToolFragment<T> : BaseFragment
        where T : class, IIdentifiable, new()
    {
        protected ToolFragment()
        {

        }

        protected ToolFragment(string toolName)
        {

        }

        // Help markup, overridden in descendants.
        protected virtual string HelperMarkup
          => null;

        protected override void Configure() => base.Configure();
        protected override void Deconfigure() => base.Deconfigure();

        protected void OpenModal(
            IToolModalHandler<T> modalHandler,
            T item,
            Action afterSave = null, Action afterCancel = null)
        {
            // The handler gets the item before the modal is created, since the modal builds its
            // contents from the handler. afterSave and afterCancel run after the modal has been
            // dismissed by the matching button.
            modalHandler.SetModalItem(item);

            ToolModalFragment<T>.NewInstance(null);
            var frag = App.Resolve<ToolModalFragment<T>>();
            frag.Initialize(modalHandler, afterSave, afterCancel);

            // open fragment
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            // Any fragment already under the "dialog" tag is removed in the same transaction. That
            // transaction goes on the back stack before the modal is shown under the same tag.
            Android.Support.V4.App.Fragment prev = FragmentManager.FindFragmentByTag("dialog");
            if (prev != null)
            {
                ft.Remove(prev);
            }
            ft.AddToBackStack(null);

            frag.Show(ft, "dialog");
        }

        /// <summary>
        /// The tool's log, this fragment's child in the container. Back from the log's details the
        /// child manager still holds it and creates its view again, so it is added only once.
        /// </summary>
        protected Logs.LogFragment<TLog> AddChildLogFragment<TLog>(int containerId)
            where TLog : class, Core.Data.ISortableIdentifiable<TLog>, new()
        {
            var logFragment = ChildFragmentManager.FindFragmentById(containerId) as Logs.LogFragment<TLog>;
            if (logFragment == null)
            {
                logFragment = App.Resolve<Logs.LogFragment<TLog>>();
                ChildFragmentManager.BeginTransaction().Add(containerId, logFragment).Commit();
            }
            return logFragment;
        }
    }
}

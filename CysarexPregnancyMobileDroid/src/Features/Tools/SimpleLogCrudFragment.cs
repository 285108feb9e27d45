/*
 * Shows an add button above a child log list for items of type T, with the button's label supplied
 * earlier through Initialize. Clicking the button opens the tool's modal for a new item, and once
 * that item is saved the child list is refreshed. The button is created in OnCreateView, and the
 * click handler is attached and detached in Configure and Deconfigure.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Shared.Contents;
using System;
using Envoc.Core.Common.Data;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    public class SimpleLogCrudFragment<T> : ToolFragment<T>
        where T : class, ISortableIdentifiable<T>, new()
    {
        private readonly IToolModalHandler<T> modalHandler;
        /// <summary>
        /// Read only in OnCreateView, so Initialize must run before the view is created for the
        /// label to appear.
        /// </summary>
        private string btnAddText;
        protected Logs.LogFragment<T> LogFragment;

        Button button;

        public SimpleLogCrudFragment(IToolModalHandler<T> modalHandler)
        {
            this.modalHandler = modalHandler;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_simplelogcrud, container, false);

            button = view.FindViewById<Button>(Resource.Id.logCrud_addBtn);
            button.Text = btnAddText;

            AddLogFragment();

            return view;
        }

        protected override void Configure()
        {
            // Needs the button assigned in OnCreateView; Deconfigure removes this same handler so
            // clicks don't fire twice.
            button.Click += HandleAddButtonClick;
        }

        protected override void Deconfigure()
        {
            button.Click -= HandleAddButtonClick;
        }

        public void Initialize(string btnAddText)
        {
            this.btnAddText = btnAddText;
        }

        private void AddLogFragment()
        {
            LogFragment = AddChildLogFragment<T>(Resource.Id.logCrud_logsFragment);
        }

        void HandleAddButtonClick(object sender, EventArgs e)
        {
            // Each click starts from a fresh default T, which the new() constraint permits.
            OpenModal(modalHandler, new T(), AfterSave);
        }

        private void AfterSave()
        {
            // Reloads the child list so the newly saved item shows up.
            LogFragment.Refresh();
        }
    }
}

/*
 * Shows one tool item read-only, with Edit, Save and Delete buttons, and swaps the displayed
 * contents between the handler's read-only and editable forms. Initialize hands the item to the
 * IToolModalHandler, which then supplies the contents and title and does the saving. Initialize
 * has to run before OnCreateView, because OnCreateView immediately asks the handler for read-only
 * contents. Delete asks for confirmation, then sends a DeleteItemCommand through the Mediator and
 * navigates back when the command completes.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Nav;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Features.Contents;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Shared.Contents;
using System;
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    public class ItemDetailsFragment<T> : BaseFragment
        where T : class, IIdentifiable, new()
    {
        ScrollView itemDetailsFragmentScrollView;
        private readonly IToolModalHandler<T> modalHandler;
        private readonly IDialogView dialogView;

        ContentsFragment contentsFragment;

        Button btnEdit;
        Button btnSave;
        Button btnDelete;
        private T item;

        public ItemDetailsFragment(IToolModalHandler<T> modalHandler, IDialogView dialogView)
        {
            this.modalHandler = modalHandler;
            this.dialogView = dialogView;
        }

        public void Initialize(T item)
        {
            // The handler holds the item that edit and save work on; this fragment keeps its own
            // reference only for deletion.
            this.item = item;
            modalHandler.SetModalItem(item);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_itemdetails, container, false);
            itemDetailsFragmentScrollView = view.FindViewById<ScrollView>(Resource.Id.itemDetailsFragmentScrollView);

            btnEdit = view.FindViewById<Button>(Resource.Id.details_edit_btn);
            btnSave = view.FindViewById<Button>(Resource.Id.details_save_btn);
            btnDelete = view.FindViewById<Button>(Resource.Id.details_delete_btn);

            ConfigureContents(modalHandler.GetReadOnlyContents());
            return view;
        }

        protected override void Configure()
        {
            btnEdit.Click += HandleEditClicked;
            btnSave.Click += HandleSaveClicked;
            btnDelete.Click += HandleDeleteClicked;
        }

        protected override void Deconfigure()
        {
            btnEdit.Click -= HandleEditClicked;
            btnSave.Click -= HandleSaveClicked;
            btnDelete.Click -= HandleDeleteClicked;
        }

        /// <summary>
        /// Each call resolves a ContentsFragment and replaces whatever sits in the scroll view
        /// through the activity's fragment manager, so switching modes swaps the whole content
        /// rather than updating it.
        /// </summary>
        void ConfigureContents(List<ContentDto> contents)
        {
            // recreate contents fragment
            contentsFragment = App.Resolve<ContentsFragment>();
            contentsFragment.Initialize(contents, modalHandler, modalHandler.GetTitle(), false);
            Activity.SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.itemDetailsFragmentScrollView, contentsFragment).Commit();
        }

        /// <summary>
        /// Switches to edit mode: Edit is hidden, Save is shown, and the handler's editable
        /// contents replace the read-only ones.
        /// </summary>
        void HandleEditClicked(object sender, EventArgs e)
        {
            btnEdit.Visibility = ViewStates.Gone;
            btnSave.Visibility = ViewStates.Visible;
            ConfigureContents(modalHandler.GetModalContents());
        }

        /// <summary>
        /// Saving through the handler happens first, so the read-only contents rebuilt afterwards
        /// show the saved values.
        /// </summary>
        void HandleSaveClicked(object sender, EventArgs e)
        {
            btnEdit.Visibility = ViewStates.Visible;
            btnSave.Visibility = ViewStates.Gone;

            modalHandler.Save();
            ConfigureContents(modalHandler.GetReadOnlyContents());
        }

        void HandleDeleteClicked(object sender, EventArgs e)
        {
            dialogView.ShowConfirmation(null, "Are you sure you want to delete this item?", DeleteEntry);
        }

        /// <summary>
        /// Runs only after the user confirms; when the command completes, the back press leaves
        /// this details view.
        /// </summary>
        private void DeleteEntry()
        {
            this.Mediator.ExecuteAsync(new DeleteItemCommand<T>(item), new Action<CommandResultBase>
            (
                result =>
                {
                    Activity.OnBackPressed();
                }
            ));
        }
    }
}

/*
 * Edits one album photo: it shows the scaled image, caption and date, lets the user pick a new
 * date, and saves or deletes through the mediator. Initialize must be called with the photo before
 * the view is created, since view creation reads its Id, Date, Description and Path. Configure and
 * Deconfigure attach and detach the click handlers, and OnDestroy recycles the bitmap on screen.
 * After a save the fragment navigates back and calls PopExtraFragments; after a delete it removes
 * the image file and navigates back.
 */
using System;
using System.IO;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Mediator;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Android.Views;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Controls;
using Android.Net;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PhotoAlbum
{
    public class PhotoEditFragment : BaseFragment, DatePickerDialog.IOnDateSetListener
    {
        /// <summary>
        /// Set by Initialize. The date picker and the save handler change this same object, and it
        /// is what gets saved or deleted.
        /// </summary>
        private PhotoAlbumPhoto photo;
        private ImageView imgPhoto;
        private Button btnSave;
        private Button btnDelete;
        private EditText txtCaption;
        private EditText txtDate;

        public void Initialize(PhotoAlbumPhoto photo)
        {
            this.photo = photo;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate (Resource.Layout.fragment_photo_edit, container, false);

            this.imgPhoto = view.FindViewById<ImageView> (Resource.Id.imgPhoto);
            this.txtCaption = view.FindViewById<EditText> (Resource.Id.txtTitle);
            this.txtDate = view.FindViewById<EditText> (Resource.Id.txtBirthDate);
            this.btnSave = view.FindViewById<Button> (Resource.Id.btnSubmit);
            this.btnDelete = view.FindViewById<Button> (Resource.Id.btnReset);

            btnSave.Text = "Save to Gallery";
            // An Id above 0 is treated as a stored photo: the delete button is hidden and the save
            // button reads "Save". Otherwise the button keeps "Save to Gallery" and delete stays
            // visible.
            if (photo.Id > 0) {
                this.btnDelete.Visibility = ViewStates.Invisible;
                this.btnSave.Text = "Save";
            }
            // The date is shown as two-digit month and day with a four-digit year, the same format
            // OnDateSet writes.
            this.txtDate.Text = photo.Date.ToString ("MM/dd/yyyy");
            this.txtCaption.Text = photo.Description;

            SetImage ();

            return view;
        }

        protected override void Configure()
        {
            this.btnSave.Click += HandleSave;
            this.btnDelete.Click += HandleDelete;
            this.txtDate.Click += HandleDate;
        }

        protected override void Deconfigure()
        {
            this.btnSave.Click -= HandleSave;
            this.btnDelete.Click -= HandleDelete;
            this.txtDate.Click -= HandleDate;
        }

        public override void OnResume()
        {
            base.OnResume ();
        }

        public override void OnDestroy()
        {
            base.OnDestroy ();
            // Recycles only when the image view holds a bitmap drawable; the null-conditional
            // chain covers a missing view or a drawable of another type.
            if((imgPhoto?.Drawable as BitmapDrawable)?.Bitmap != null)
                ((BitmapDrawable)this.imgPhoto.Drawable).Bitmap.Recycle ();
        }

        private void SetImage(){
            // photo.Path is relative to the app documents directory; the same combination is used
            // again when deleting.
            var path = System.IO.Path.Combine(App.DocumentsDirectory, photo.Path);

            if (System.IO.File.Exists(path)){
                // A sample size of 3 asks the decoder to subsample, so the full-resolution photo
                // is not loaded into memory.
                var options = new BitmapFactory.Options { InSampleSize = 3 };

                var bitmap = BitmapHelper.GenerateScaledBitmapWithRetryFromPath(path, options);
                imgPhoto.SetImageBitmap(bitmap);
            } else {
                // When the file is missing, the view gets no bitmap and its background is cleared.
                imgPhoto.Background = null;
            }
        }

        #region "DatePickerDialog.IOnDateSetListener"
        /// <summary>
        /// Called by the date picker dialog, which HandleDate opens with this fragment as its
        /// listener.
        /// </summary>
        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // The picker reports months counting from 0, so 1 is added: monthOfYear 0 becomes
            // month 1 (January).
            this.photo.Date = new DateTime(year, monthOfYear+1, dayOfMonth);
            this.txtDate.Text = photo.Date.ToString("MM/dd/yyyy");
        }
        #endregion "DatePickerDialog.IOnDateSetListener"

        #region "Private Methods"
        public async void HandleSave(object sender, EventArgs e){
            if (photo != null){
                photo.Description = txtCaption.Text;
                // Navigation waits until the save command finishes.
                await Mediator.ExecuteAsync(new SaveItemCommand<PhotoAlbumPhoto>(photo));
                var container = (MainActivity)Activity;
                // Goes back first, then calls PopExtraFragments on the activity.
                container.OnBackPressed();
                container.PopExtraFragments();
            }
        }

        public async void HandleDelete(object sender, EventArgs e){
            if (photo != null){
                // The record is deleted first, then the image file under the documents directory,
                // and the fragment then navigates back.
                await Mediator.ExecuteAsync(new DeleteItemCommand<PhotoAlbumPhoto>(photo));
            }
            
            var path = System.IO.Path.Combine(App.DocumentsDirectory, photo.Path);
            if (System.IO.File.Exists(path)){
                System.IO.File.Delete(path);
            }

            ((MainActivity)Activity).OnBackPressed();
        }

        public void HandleDate(object sender, EventArgs e){
            // Opens the picker with the ThemeDatePicker style, preset to the photo's current date;
            // this fragment receives OnDateSet.
            var datePickerDialog = new DatePickerDialogFragment (new ContextThemeWrapper (this.Context, Resource.Style.ThemeDatePicker), photo.Date , this);
            datePickerDialog.Show (Activity.SupportFragmentManager, "datePickerDialog");
        }

        #endregion "Private Methods"
    }
}

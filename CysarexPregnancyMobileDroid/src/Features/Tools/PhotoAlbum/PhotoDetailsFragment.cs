/*
 * Shows one photo at full size with its date and caption, and offers share, edit and delete.
 * Initialize must be called with the context and the record before the view is created, because
 * OnCreateView reads the record's date, description and path right away. Edit publishes a switch
 * to the edit fragment. Delete removes the stored record and then the file, and goes back.
 */
using Envoc.Core.Common.Queries;
using Plugin.CurrentActivity;
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Android.Net;
using System.IO;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PhotoAlbum
{
	public class PhotoDetailsFragment : BaseFragment
	{
		/// <summary>
		/// Context supplied by the caller; the delete confirmation dialog is built from it.
		/// </summary>
		private Context context; 

		private ImageView imgPhoto;
		private TextView lblDate;
		private TextView lblCaption;
		private PhotoAlbumPhoto photo;
		private Button btnShare;
		private Button btnEdit;
		private Button btnDelete;

		public void Initialize(Context context, PhotoAlbumPhoto photo)
		{
			this.context = context;
			this.photo = photo;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.PhotoDetailsFragment, container, false);

			imgPhoto = view.FindViewById<ImageView>(Resource.Id.imgPhoto);
			lblDate = view.FindViewById<TextView>(Resource.Id.lblDate);
			lblCaption = view.FindViewById<TextView>(Resource.Id.lblCaption);
			btnShare = view.FindViewById<Button>(Resource.Id.btn_share);
			btnEdit = view.FindViewById<Button>(Resource.Id.btn_edit);
			// The delete button uses the same btn_delete_all id as the album layout.
			btnDelete = view.FindViewById<Button>(Resource.Id.btn_delete_all);

			// Formats the date as the full month name, a two-digit day, a comma and a four-digit
			// year.
			lblDate.Text = photo.Date.ToString("MMMM dd, yyyy");
			lblCaption.Text = photo.Description;            

			var filePath = System.IO.Path.Combine(App.DocumentsDirectory, photo.Path);
			// Uses the same one-third downsampling as the grid cells.
			var options = new BitmapFactory.Options
			{
				InSampleSize = 3
			};
			var bitmap = BitmapHelper.GenerateScaledBitmapWithRetryFromPath(filePath, options);
			imgPhoto.SetImageBitmap(bitmap);

			return view;
		}

		protected override void Configure()
		{
			btnShare.Click += HandleShare;
			btnEdit.Click += HandleEdit;
			btnDelete.Click += HandleDelete;

		}

		protected override void Deconfigure()
		{
			btnShare.Click -= HandleShare;
			btnEdit.Click -= HandleEdit;
			btnDelete.Click -= HandleDelete;
		}

		private void HandleShare(object sender, EventArgs e)
		{
			// Creating the Uri: a content URI from the app's file provider, which the receiving app may read.
			var uri = Android.Support.V4.Content.FileProvider.GetUriForFile(Context, Context.PackageName + ".fileprovider", new Java.IO.File(System.IO.Path.Combine(App.DocumentsDirectory, photo.Path)));

            // Creating the intent.
            Intent sharingIntent = new Intent(Intent.ActionSend);

            // Sharing the image from the app.
            sharingIntent.SetType("image/*");
            sharingIntent.PutExtra(Intent.ExtraStream, uri);
			sharingIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
			StartActivity(Intent.CreateChooser(sharingIntent, "Sharing Image"));
        }
        	
		public override void OnResume()
		{
			base.OnResume();
		}

		/// <summary>
		/// Frees the bitmap's pixel memory when the fragment is destroyed; the null checks cover a
		/// view that was never created and an image that is not a BitmapDrawable.
		/// </summary>
		public override void OnDestroy()
		{
			base.OnDestroy();

			if ((imgPhoto?.Drawable as BitmapDrawable)?.Bitmap != null)
			{
				((BitmapDrawable)imgPhoto.Drawable).Bitmap.Recycle();
			}
		}

		private void HandleEdit(object sender, EventArgs e)
		{				
			var fragment = App.Resolve<PhotoEditFragment>();
			fragment.Initialize(photo);
			Messenger.Publish(new SwitchTabContentFragmentMesssage(fragment));
		}

		private void HandleDelete(object sender, EventArgs e)
		{
			var dialogBuilder = new AlertDialog.Builder(context);
			dialogBuilder.SetTitle("Confirm delete");
			dialogBuilder.SetMessage("Are you sure you want to delete this photo?");

			// Only the positive button deletes; Cancel just disposes the builder.
			dialogBuilder.SetPositiveButton("Delete", (senderAlert, args) =>
			{
				DeletePhoto();
			});

			dialogBuilder.SetNegativeButton("Cancel", (senderAlert, args) =>
			{
				dialogBuilder.Dispose();
			});

			dialogBuilder.Create().Show();
		}

		/// <summary>
		/// Does nothing if no record was given. The stored record is removed before the file, and
		/// going back returns to the previous screen.
		/// </summary>
		private async void DeletePhoto()
		{
			if (photo != null)
			{
				await Mediator.ExecuteAsync(new DeleteItemCommand<PhotoAlbumPhoto>(photo));

				var path = System.IO.Path.Combine(App.DocumentsDirectory, photo.Path);

				if (File.Exists(path))
				{
					File.Delete(path);
				}

				Activity.OnBackPressed();
			}
		}

	}
}

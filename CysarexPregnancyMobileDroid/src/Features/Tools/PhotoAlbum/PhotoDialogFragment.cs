/*
 * Bottom-sheet dialog that lets the user take a new photo with the camera or pick an existing one,
 * then hands a new unsaved record to the edit screen. Construction makes sure a per-album folder
 * exists under the documents directory, and camera captures are stored there. Both button paths
 * check the permission, initialize the media plugin, and stop quietly if the feature is
 * unavailable or the user backs out. A returned file becomes a record with an empty description,
 * the current time and a path relative to the documents directory.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System.IO;
using Plugin.Permissions.Abstractions;
using Android.Content;
using Android.Net;
using Android.OS.Storage;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PhotoAlbum
{
    public class PhotoDialogFragment : BaseDialogFragment
    {
        private string albumName;
        /// <summary>
        /// Folder name relative to the documents directory, e.g. album "Bump Photos" gives
        /// "photo-album-Bump Photos".
        /// </summary>
        private string albumDirectoryName;
        private PhotoAlbumPhoto photo;
        private Button btnTakePhoto;
        private Button btnChooseExisting;
        private Button btnCancel;

        public PhotoDialogFragment(ContextThemeWrapper contextThemeWrapper, string albumName)
        {
            this.albumName = albumName;
            this.albumDirectoryName = "photo-album-" + albumName;
            // Runs at construction, before the dialog is shown, so the folder exists before any
            // capture.
            CreatePhotoDirectory();
        }

        public void Initialize(string albumName)
        {
            this.albumName = albumName;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Requested here, before the dialog's content is set, because window features must be
            // requested before that point.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            var view = inflater.Inflate(Resource.Layout.UploadDialogFragment, container, false);
            view.Animation = AnimationUtils.LoadAnimation(this.Context, Resource.Animation.slide_in_from_bottom);
            btnTakePhoto = view.FindViewById<Button>(Resource.Id.btnTakePhoto);
            btnChooseExisting = view.FindViewById<Button>(Resource.Id.btnChooseExisting);
            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            btnTakePhoto.Click += HandleTakePhotoClickedAsync;
            btnChooseExisting.Click += HandleChooseExistingAsync;
            btnCancel.Click += HandleCancelClicked;
            return view;
        }
        public override void OnResume()
        {
            // Wrap-content size and a transparent window background let the layout's own shape and
            // slide-in animation show.
            Dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            SetStyle((int)Android.App.DialogFragmentStyle.NoFrame, Android.Resource.Style.Theme);
            // If a record is already held, the dialog closes and the edit screen opens with that
            // record.
            if (photo != null)
            {
                Dismiss();
                var fragment = App.Resolve< PhotoEditFragment>();
                fragment.Initialize(photo);
                Messenger.Publish(new SwitchTabContentFragmentMesssage(fragment));
            }

            base.OnResume();
        }

        private void CreatePhotoDirectory()
        {
            var path = System.IO.Path.Combine(App.DocumentsDirectory, albumDirectoryName);

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        private async void HandleTakePhotoClickedAsync(object sender, EventArgs e)
        {
            // A denied permission shows an error and ends the handler.
            if (!await PermissionHelper.Check(Plugin.Permissions.Abstractions.Permission.Camera))
            {
                new AlertView().ShowError("This tool requires Camera permission.");
                return;
            }

            await CrossMedia.Current.Initialize();

            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                return;
            }                

            // Medium size asks the plugin to scale the capture down, and the Directory option
            // places it in the album folder.
            var options = new StoreCameraMediaOptions
            {
                Directory = albumDirectoryName,
                PhotoSize = PhotoSize.Medium
            };

            var file = await CrossMedia.Current.TakePhotoAsync(options);

            // Null means the user cancelled the camera.
            if (file == null)
            {
                return;
            }
            SavePhoto(file.Path); 
        }

        private async void HandleChooseExistingAsync(object sender, EventArgs e)
        {
            if (!await PermissionHelper.Check(Plugin.Permissions.Abstractions.Permission.Photos))
            {
                new AlertView().ShowError("This tool requires Photos permission.");
                return;
            }

            await CrossMedia.Current.Initialize();

            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                return;
            }

            var options = new PickMediaOptions
            {
                PhotoSize = PhotoSize.Medium
            };
            // The picked file's path is used as returned; it is not copied into the album folder
            // here.
            var file = await CrossMedia.Current.PickPhotoAsync(options);

            if (file == null)
            {
                return;
            }

            SavePhoto(file.Path);
        }

        /// <summary>
        /// Strips the documents directory prefix so the stored path is relative, e.g.
        /// "&lt;docs&gt;/photo-album-X/img.jpg" becomes "photo-album-X/img.jpg". A path outside
        /// that directory is kept whole, and Path.Combine then returns it unchanged when the photo
        /// is loaded.
        /// </summary>
        public void SavePhoto(string filePath)
        {
            var path = filePath.Replace(App.DocumentsDirectory + "/", string.Empty);

            var photo = new PhotoAlbumPhoto
            {
                AlbumName = albumName,
                Path = path,
                Description = "",
                Date = DateTime.Now
            };

            if (photo != null)
            {
                // Closes the dialog before switching, so it does not stay over the edit screen.
                Dismiss();

                var fragment = App.Resolve<PhotoEditFragment>();
                fragment.Initialize(photo);
                Messenger.Publish(new SwitchTabContentFragmentMesssage(fragment));
            }
        }

        /// <summary>
        /// Unlike SavePhoto, this also saves the record through SaveImage before opening the edit
        /// screen.
        /// </summary>
        public void SaveChoosePhoto(string filePath)
        {
            var path = filePath.Replace(App.DocumentsDirectory + "/", string.Empty);

            var photo = new PhotoAlbumPhoto
            {
                AlbumName = albumName,
                Path = path,
                Description = "",
                Date = DateTime.Now
            };

            SaveImage(photo);

            if (photo != null)
            {
                Dismiss();

                var fragment = App.Resolve<PhotoEditFragment>();
                fragment.Initialize(photo);
                Messenger.Publish(new SwitchTabContentFragmentMesssage(fragment));
            }
        }

        /// <summary>
        /// The caller does not wait for this async void method; it navigates back once the save
        /// command completes.
        /// </summary>
        public async void SaveImage(PhotoAlbumPhoto photo)
        {
            if (photo != null)
            {
                await Mediator.ExecuteAsync(new SaveItemCommand<PhotoAlbumPhoto>(photo));
                Activity.OnBackPressed();
            }
        }

        private void HandleCancelClicked(object sender, EventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// Detaches the button handlers after closing, so taps on the old view do nothing.
        /// </summary>
        public override void Dismiss()
        {
            base.Dismiss();
            btnTakePhoto.Click -= HandleTakePhotoClickedAsync;
            btnChooseExisting.Click -= HandleChooseExistingAsync;
            btnCancel.Click -= HandleCancelClicked;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            btnTakePhoto.Click -= HandleTakePhotoClickedAsync;
            btnChooseExisting.Click -= HandleChooseExistingAsync;
            btnCancel.Click -= HandleCancelClicked;
        }
    }
}

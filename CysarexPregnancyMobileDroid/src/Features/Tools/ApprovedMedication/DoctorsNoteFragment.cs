/*
 * Keeps a single note photo at a fixed path under the app's documents folder, and the screen's
 * state follows only from whether that file exists. With no file, the upload button and the photo
 * area both open NotePhotoDialogFragment; with a file, the button asks to confirm deletion and the
 * photo area opens ZoomPhotoDialogFragment full screen. The picker dialog copies a camera or
 * gallery image onto the path and dismisses itself, and its DialogClosed event makes the fragment
 * reload through SetImage. Both dialogs are shown with the image path as their tag, and they read
 * it back when the system creates them again without constructor arguments.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Logging;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Extensions;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.ApprovedMedication
{
    public class DoctorsNoteFragment : BaseFragment
    {
        /// <summary>
        /// Combined with App.DocumentsDirectory, these two names give the single ImagePath that
        /// every handler checks.
        /// </summary>
        const string AlbumName = "photo-doctors-note";
        const string ImageName = "DoctorsNote.jpg";
        Button btnUpload;
        RelativeLayout photoLayout;
        RelativeLayout containPhotoText;
        ImageView imgPhoto;
        readonly IRollingAppCenterLogger logger;

        public DoctorsNoteFragment()
        {
            logger = App.Resolve<IRollingAppCenterLogger>();
            // The album directory is created at construction, so it exists before any image is
            // copied into it; File.Copy fails when the destination directory is missing.
            CreatePhotoDirectory();
        }

        void CreatePhotoDirectory()
        {
            string directory = Path.Combine(App.DocumentsDirectory, AlbumName);

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.doctors_note_fragment, container, false);

            btnUpload = view.FindViewById<Button>(Resource.Id.btn_upload);
            photoLayout = view.FindViewById<RelativeLayout>(Resource.Id.contain_photo);
            containPhotoText = view.FindViewById<RelativeLayout>(Resource.Id.contain_doctors_note_text);
            imgPhoto = view.FindViewById<ImageView>(Resource.Id.img_photo);

            ((MainActivity)Activity).ChangeTitle("Approved Medications");

            return view;
        }

        protected override void Configure()
        {
            btnUpload.Click += HandleUpload;
            photoLayout.Click += HandlePhoto;
        }

        protected override void Deconfigure()
        {
            btnUpload.Click -= HandleUpload;
            photoLayout.Click -= HandlePhoto;
        }

        /// <summary>
        /// Recomputed on each access; every File.Exists check in this class goes through it.
        /// </summary>
        string ImagePath => Path.Combine(App.DocumentsDirectory, AlbumName, ImageName);

        /// <summary>
        /// base.OnResume attaches the click handlers through Configure, then SetImage reads the
        /// file again so changes made while paused show up.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            SetImage();
        }

        /// <summary>
        /// Moves the views into one of two states: photo shown with a delete button, or placeholder
        /// background with an upload button.
        /// </summary>
        void SetImage()
        {
            if (File.Exists(ImagePath))
            {
                BitmapFactory.Options options = new BitmapFactory.Options();
                // Asks the decoder for a subsampled bitmap, which keeps memory down at the cost of
                // resolution.
                options.InSampleSize = 3;

                Bitmap bitmap = BitmapHelper.GenerateScaledBitmapWithRetryFromPath(ImagePath, options);

                // If setting the bitmap or updating the views throws, the error is logged with its
                // stack trace and the views keep whatever state they had.
                try
                {
                    imgPhoto.SetImageBitmap(bitmap);
                    imgPhoto.SetBackgroundColor(ColorHelper.GetColorResource(Context, Resource.Color.photo_image_bg));
                    // Invisible rather than Gone, so the placeholder text keeps its place in the
                    // layout.
                    containPhotoText.Visibility = ViewStates.Invisible;
                    btnUpload.Text = "Delete Photo";
                }
                catch (Exception ex)
                {
                    logger.LogError(ex.Message + " | " + ex.StackTrace);
                }
            }
            else
            {
                // This branch does not bring back the placeholder text; the delete handler makes
                // it visible before it calls SetImage.
                btnUpload.Text = "Upload Photo";
                imgPhoto.SetBackgroundColor(ColorHelper.GetColorResource(Context, Resource.Color.doctors_note_photo_bg));
            }
        }

        /// <summary>
        /// What the button does follows the file's existence, matching the text that SetImage put
        /// on it.
        /// </summary>
        void HandleUpload(object sender, EventArgs e)
        {
            AlertDialog.Builder dialogBuilder;
            if (File.Exists(ImagePath))
            {
                
                dialogBuilder = new AlertDialog.Builder(Context);
                dialogBuilder.SetTitle("Confirm delete");
                dialogBuilder.SetMessage("Are you sure you want to delete this photo?");
                dialogBuilder.SetPositiveButton("Delete", (senderAlert, args) =>
                {
                    // Checked again because the file could be gone by the time the user confirms.
                    if (File.Exists(ImagePath))
                    {
                        containPhotoText.Visibility = ViewStates.Visible;
                        // The bitmap shown is recycled and cleared from the view before the file
                        // is deleted; SetImage then switches the views to the upload state.
                        dialogBuilder.Dispose();
                        DisposeImage();
                        imgPhoto.SetImageBitmap(null);
                        File.Delete(ImagePath);
                        SetImage();
                    }
                });
                dialogBuilder.SetNegativeButton("Cancel", (senderAlert, args) =>
                {
                    dialogBuilder.Dispose();
                });
                var dialog = dialogBuilder.Create();
                dialog.Show();
            }
            else
            {
                // The tag is the image path, so a picker recreated by the system can recover it;
                // DialogClosed brings the reload back here.
                var dialogFragment = new NotePhotoDialogFragment(new ContextThemeWrapper(Context, Resource.Style.DoctorCircularBorder), ImagePath);
                dialogFragment.DialogClosed += OnDialogClosed;
                dialogFragment.Show(Activity.SupportFragmentManager, ImagePath);
            }
        }

        /// <summary>
        /// A tap on the photo area zooms the stored image if there is one, otherwise it opens the
        /// same picker as the upload button.
        /// </summary>
        void HandlePhoto(object sender, EventArgs e)
        {
            if (File.Exists(ImagePath))
            {
                var fragment = new ZoomPhotoDialogFragment(ImagePath);
                fragment.Show(Activity.SupportFragmentManager, ImagePath);
            }
            else
            {
                var dialogFragment = new NotePhotoDialogFragment(new ContextThemeWrapper(Context, Resource.Style.DoctorCircularBorder), ImagePath);
                dialogFragment.DialogClosed += OnDialogClosed;
                dialogFragment.Show(Activity.SupportFragmentManager, ImagePath);
            }
        }

        /// <summary>
        /// Raised from the picker's OnDismiss on every close, whether after a save or a cancel, so
        /// the views are refreshed either way; the path in the arguments is not needed here.
        /// </summary>
        void OnDialogClosed(object sender, DoctorDialogEventArgs e)
        {
            SetImage();
        }

        /// <summary>
        /// The null-conditional chain covers a missing view, a drawable that is not a bitmap, and
        /// an empty bitmap; only an actual bitmap is recycled.
        /// </summary>
        void DisposeImage()
        {
            if ((imgPhoto?.Drawable as BitmapDrawable)?.Bitmap != null)
            {
                ((BitmapDrawable)imgPhoto.Drawable).Bitmap.Recycle();
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            DisposeImage();
        }
    }

    /// <summary>
    /// Carries the image path of the picker dialog that closed.
    /// </summary>
    public class DoctorDialogEventArgs
    {
        public string ImagePath { get; set; }
    }

    /// <summary>
    /// Bottom-sheet style picker that fills the given path from the camera or the gallery, then
    /// dismisses and raises DialogClosed.
    /// </summary>
    public class NotePhotoDialogFragment : BaseDialogFragment
    {
        string imagePath;
        PhotoAlbumPhoto photo;
        Button btnTakePhoto;
        Button btnChooseExisting;
        Button btnCancel;

        public event EventHandler<DoctorDialogEventArgs> DialogClosed;

        public NotePhotoDialogFragment()
        {
        }

        public NotePhotoDialogFragment(ContextThemeWrapper contextThemeWrapper, string imagePath)
        {
            this.imagePath = imagePath;
        }

        /// <summary>
        /// Sets the path on an instance built with the parameterless constructor.
        /// </summary>
        public void Initialize(string imagePath)
        {
            this.imagePath = imagePath;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // A window feature has to be requested before the dialog's content is set, which is
            // why this happens at the start of view creation.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            // created again by the system without its path: the callers show it tagged with the path
            imagePath = imagePath ?? Tag;

            var view = inflater.Inflate(Resource.Layout.take_photo_dialog, container, false);
            view.Animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.slide_in_from_bottom);

            btnTakePhoto = view.FindViewById<Button>(Resource.Id.btn_take_photo);
            btnChooseExisting = view.FindViewById<Button>(Resource.Id.btn_choose_existing);
            btnCancel = view.FindViewById<Button>(Resource.Id.btn_cancel);

            // The handlers are removed again in both Dismiss and Dispose.
            btnTakePhoto.Click += HandleTakePhotoClickedAsync;
            btnChooseExisting.Click += HandleChooseExistingAsync;
            btnCancel.Click += HandleCancelClicked;

            return view;
        }

        public override void OnResume()
        {
            if (Dialog != null)
            {
                // Wrap-content size and a transparent window background, so only the inflated
                // layout's own shapes are drawn.
                Dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
                SetStyle((int)DialogFragmentStyle.NoFrame, Android.Resource.Style.Theme);
            }

            if (photo != null)
            {
                Dismiss();
            }

            base.OnResume();
        }

        /// <summary>
        /// Raised after the base dismissal on every close, cancel included, and carries the path
        /// that was being filled.
        /// </summary>
        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            DialogClosed?.Invoke(this, new DoctorDialogEventArgs() { ImagePath = imagePath });
        }

        /// <summary>
        /// Order matters: the camera permission check comes first, then the media plugin is
        /// initialized, then camera support is checked, and only then is a medium-size photo taken.
        /// </summary>
        async void HandleTakePhotoClickedAsync(object sender, EventArgs e)
        {
            if (!await PermissionHelper.Check(Plugin.Permissions.Abstractions.Permission.Camera))
            {
                new AlertView().ShowError("This tool requires Camera permission.", "OK");
                return;
            }

            await CrossMedia.Current.Initialize();

            // If there is no camera or photo support, the method returns without a message and the
            // dialog stays open.
            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                return;
            }

            var options = new StoreCameraMediaOptions
            {
                PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium
            };

            var image = await CrossMedia.Current.TakePhotoAsync(options);

            // A null result means the user left the camera without a photo; the dialog stays open.
            if (image == null)
            {
                return;
            }

            SaveImage(image);
        }

        /// <summary>
        /// Same sequence as taking a photo, but uses the photos permission and the gallery picker.
        /// </summary>
        async void HandleChooseExistingAsync(object sender, EventArgs e)
        {
            if (!await PermissionHelper.Check(Plugin.Permissions.Abstractions.Permission.Photos))
            {
                new AlertView().ShowError("This tool requires Photos permission.", "OK");
                return;
            }

            await CrossMedia.Current.Initialize();

            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                return;
            }

            var image = await CrossMedia.Current.PickPhotoAsync();

            if (image == null)
            {
                return;
            }

            SaveImage(image);
        }

        /// <summary>
        /// Replaces the stored file and then closes the dialog, which raises DialogClosed so the
        /// fragment shows the new image.
        /// </summary>
        void SaveImage(MediaFile image)
        {
            // Deleted first because File.Copy without the overwrite flag throws when the
            // destination already exists.
            if (File.Exists(imagePath))
            {
                File.Delete(imagePath);
            }

            File.Copy(image.Path, imagePath);

            Dismiss();
        }

        void HandleCancelClicked(object sender, EventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// Handlers are detached after the base dismissal, so button taps do nothing once closing
        /// has started.
        /// </summary>
        public override void Dismiss()
        {
            base.Dismiss();

            this.btnTakePhoto.Click -= HandleTakePhotoClickedAsync;
            this.btnChooseExisting.Click -= HandleChooseExistingAsync;
            this.btnCancel.Click -= HandleCancelClicked;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            this.btnTakePhoto.Click -= HandleTakePhotoClickedAsync;
            this.btnChooseExisting.Click -= HandleChooseExistingAsync;
            this.btnCancel.Click -= HandleCancelClicked;
        }
    }

    /// <summary>
    /// Shows the stored image stretched to the display's pixel size and closes when the image is
    /// tapped.
    /// </summary>
    public class ZoomPhotoDialogFragment : BaseDialogFragment
    {
        string imagePath;
        string albumDirectoryName;
        View view;
        ImageView imageView;

        public ZoomPhotoDialogFragment()
        {
        }

        public ZoomPhotoDialogFragment(string imagePath)
        {
            this.imagePath = imagePath;
            this.albumDirectoryName = $"photo-album-{imagePath}";
            CreatePhotoDirectory();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // created again by the system without its path: the caller shows it tagged with the path
            imagePath = imagePath ?? Tag;
            view = inflater.Inflate(Resource.Layout.zoom_image_dialog, container, false);

            imageView = view.FindViewById<ImageView>(Resource.Id.img_zoom);

            // The image view's layout size is set from the display metrics, so the picture fills
            // the whole screen width and height in pixels.
            var dm = Resources.DisplayMetrics;

            BitmapFactory.Options options = new BitmapFactory.Options();
            options.InSampleSize = 3;

            // Decoded with the same subsampling as the thumbnail in DoctorsNoteFragment.
            Bitmap bitmap = BitmapHelper.GenerateScaledBitmapWithRetryFromPath(imagePath, options);
            imageView.SetImageBitmap(bitmap);
            imageView.LayoutParameters.Width = dm.WidthPixels;
            imageView.LayoutParameters.Height = dm.HeightPixels;
            

            imageView.Click += DismissDialog;

            return view;
        }
        /// <summary>
        /// The bitmap decoded for this dialog is recycled when it closes, and then the tap handler
        /// is detached.
        /// </summary>
        void DismissDialog(object sender, EventArgs e)
        {
            if (imageView != null)
            {
                ((BitmapDrawable)imageView.Drawable).Bitmap.Recycle();
            }
            this.Dismiss();
            imageView.Click -= DismissDialog;
        }
        void CreatePhotoDirectory()
        {
            string directory = Path.Combine(App.DocumentsDirectory, albumDirectoryName);

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }
    }
}

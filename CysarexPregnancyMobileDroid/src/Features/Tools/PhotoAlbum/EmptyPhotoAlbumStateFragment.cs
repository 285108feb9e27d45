/*
 * Shows the empty state of a photo album. The texts, button label and picture come from the
 * IPhotoEmptyState passed to Initialize, which must run before OnCreateView because that method
 * reads it without a check. Configure hooks one click handler to the container, the upload button
 * and the camera image, and Deconfigure unhooks it. A click on any of these replaces the tab
 * content with a PhotoAlbumViewFragment for the same album name.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PhotoAlbum
{
    public class EmptyPhotoAlbumStateFragment : BaseFragment
    {
        private string albumName;
        private IPhotoEmptyState emptyState;
        private Android.Support.V4.App.Fragment redirectFragment;
        private RelativeLayout photoAlbumLayout;
        private ImageView imgCamera;
        private ImageView imgPhoto;
        private TextView lblTitle;
        private TextView lblImageText;
        private Button btnUpload;
        /// <summary>
        /// Only stores the arguments; nothing is read until OnCreateView, so calling this later
        /// than view creation leaves the labels unfilled.
        /// </summary>
        public void Initialize(IPhotoEmptyState emptyState, Android.Support.V4.App.Fragment redirectFragment, string albumName)
        {
            this.emptyState = emptyState;
            this.redirectFragment = redirectFragment;
            this.albumName = albumName;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.PhotoAlbumEmptyFrag, container, false);

            // Labels
            lblTitle = view.FindViewById<TextView>(Resource.Id.lblPhotAlbunEmptyState);
            lblImageText = view.FindViewById<TextView>(Resource.Id.lblImageText);
            btnUpload = view.FindViewById<Button>(Resource.Id.addPhotoButton);

            // Images
            photoAlbumLayout = view.FindViewById<Android.Widget.RelativeLayout>(Resource.Id.photoAlbumContainer);
            imgCamera = view.FindViewById<Android.Widget.ImageView>(Resource.Id.imgAddCamera);
            imgPhoto = view.FindViewById<Android.Widget.ImageView>(Resource.Id.addPhotoImage);

            // emptyState is dereferenced with no null check, so Initialize has to come first or
            // this line throws.
            lblTitle.Text = emptyState.Message;
            lblImageText.Text = emptyState.ImageText;
            lblImageText.SetTextColor(ColorHelper.GetColorResource(Android.App.Application.Context, Resource.Color.RobinEggBlue));
            btnUpload.Text = emptyState.ButtonText;
            // Drawable names are lowercase, hence ToLower; GetIdentifier returns 0 for an unknown
            // name, and a background resource of 0 leaves the image with no background.
            var imageId = Resources.GetIdentifier(emptyState.ImageName.ToLower(), "drawable", Context.PackageName);
            imgPhoto.SetBackgroundResource(imageId);

            MainActivity mainActivity = (MainActivity)Activity;

            // Contains is case-sensitive: a message holding only "Bump" falls through to the
            // Ultrasound title.
            if(lblTitle.Text.Contains("bump"))
            {
                mainActivity.ChangeTitle("Bump Photos");
            }
            else
            {
                mainActivity.ChangeTitle("Ultrasound Photos");
            }

            return view;
        }

        /// <summary>
        /// The same handler goes on three views, so tapping any of them navigates; Deconfigure must
        /// remove it from the same three, or a second Configure would make one tap navigate twice.
        /// </summary>
        protected override void Configure()
        {
            photoAlbumLayout.Click += HandleNextClicked;
            btnUpload.Click += HandleNextClicked;
            imgCamera.Click += HandleNextClicked;
        }

        protected override void Deconfigure()
        {
            photoAlbumLayout.Click -= HandleNextClicked;
            btnUpload.Click -= HandleNextClicked;
            imgCamera.Click -= HandleNextClicked;
        }

        /// <summary>
        /// A fresh fragment comes from the container, gets the album name, and the published
        /// message hands it to whatever swaps the tab content.
        /// </summary>
        private void GoToNextPage()
        {
            var fragment = App.Resolve<PhotoAlbumViewFragment>();
            fragment.Initialize(this.albumName);
            Messenger.Publish(new SwitchTabContentFragmentMesssage(fragment));
        }

        private void HandleNextClicked(object sender, EventArgs e)
        {
            GoToNextPage();
        }
    }
}

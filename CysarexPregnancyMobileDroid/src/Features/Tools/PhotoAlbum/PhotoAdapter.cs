/*
 * Supplies the cells for the album grid. A placeholder record with Id 0 sits at position 0 and is
 * drawn as an add-photo tile, and every other position shows a downsampled bitmap loaded from a
 * path relative to the app's documents directory. The owning fragment builds the adapter, then
 * hands it records through Update, which prepends a fresh placeholder and tells the grid to
 * redraw. GetItemId and GetPhoto let click handlers map a grid position back to its record by Id.
 */
using System;
using Android.Content;
using Android.OS;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Android.Graphics;
using System.IO;
using Cysarex.Pregnancy.Mobile.Droid.Controls;
using Android.Graphics.Drawables;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PhotoAlbum
{
    public class PhotoAdapter : BaseAdapter
    {
        private Context context;
        /// <summary>
        /// Backing list; index 0 is the Id-0 placeholder, so Count is the number of records plus
        /// one.
        /// </summary>
        private List<PhotoAlbumPhoto> photos;
        private int width;

        public PhotoAdapter(Context context, int width)
        {
            this.context = context;
            this.width = width;
            // Starts with only the placeholder, so the grid can show the add tile before any
            // records arrive.
            photos = new List<PhotoAlbumPhoto>
            {
                new PhotoAlbumPhoto
                {
                    Id = 0,
                    Description = ""
                }
            };
        }

        public override int Count
        {
            get
            {
                return photos.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        /// <summary>
        /// The grid passes this value as the Id in item-click events; the placeholder reports 0.
        /// </summary>
        public override long GetItemId(int position)
        {
            return photos[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ImageView imageView;
            // Recycled views are reused as they are; only new ImageViews get the fixed 300-pixel
            // height and center-crop scaling.
            if (convertView == null)
            {
                imageView = new ImageView(context);
                imageView.LayoutParameters = new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, 300);
                imageView.SetScaleType(ImageView.ScaleType.CenterCrop);
            }
            else
            {
                imageView = (ImageView)convertView;
            }

            // Any record whose Id is zero or negative is drawn as the add tile.
            if (photos[position].Id <= 0)
            {
                imageView.SetImageResource(Resource.Drawable.Camera);

                // The add-button control is rendered to a bitmap on each bind and set as the
                // background behind the camera icon.
                imageView.Background = new BitmapDrawable(CreateBitmapFromView(new AddPhotoButton(context), true));
            }
            else
            {
                // a reused cell may still show the add button or another photo
                imageView.Background = null;
                imageView.SetImageBitmap(null);
                var path = System.IO.Path.Combine(App.DocumentsDirectory, photos[position].Path);

                // If the file is missing, the cell stays blank because the image and background
                // were cleared above.
                if (File.Exists(path))
                {
                    // InSampleSize 3 asks the decoder for about a third of each dimension, e.g. a
                    // 3000x3000 image decodes near 1000x1000, which keeps grid memory small.
                    var options = new BitmapFactory.Options
                    {
                        InSampleSize = 3
                    };
                    var bitmap = BitmapHelper.GenerateScaledBitmapWithRetryFromPath(path, options);
                    imageView.SetImageBitmap(bitmap);
                }
            }
            return imageView;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inserts the placeholder into the caller's own list, so after this call the caller sees
        /// one extra item at index 0.
        /// </summary>
        public void Update(List<PhotoAlbumPhoto> newPhotos)
        {
            var photo = new PhotoAlbumPhoto
            {
                Id = 0,
                Description = ""
            };

            photos = newPhotos;
            photos.Insert(0, photo);

            NotifyDataSetChanged();
        }

        /// <summary>
        /// Returns null when no record has the Id; for Id 0 it returns the placeholder.
        /// </summary>
        public PhotoAlbumPhoto GetPhoto(long id)
        {
            return photos.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Draws the view into its drawing cache and returns that bitmap, then restores the cache
        /// flag so the view's own setting is unchanged.
        /// </summary>
        public Bitmap CreateBitmapFromView(View view, bool autoScale = true)
        {
            bool cache = view.DrawingCacheEnabled;
            view.DrawingCacheEnabled = true;

            view.BuildDrawingCache(autoScale);
            Bitmap bitmap = view.GetDrawingCache(autoScale);

            view.DrawingCacheEnabled = cache;

            return bitmap;
        }
    }
}

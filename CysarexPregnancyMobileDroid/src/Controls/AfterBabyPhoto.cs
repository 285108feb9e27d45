/*
 * Inflates the AfterBabyPhoto layout into this RelativeLayout, then shows a photo loaded from a
 * file path at reduced resolution, with a text overlay that can be shown or removed. Each
 * constructor stores the context and inflates, so the three view fields are found before SetImage
 * or ShowText runs. DisposeBitmap recycles the decoded bitmap and sets imgBabyPhoto to null, and
 * SetImage dereferences that field, so SetImage relies on DisposeBitmap not having run.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    public class AfterBabyPhoto : RelativeLayout
    {
        private Context context;
        private LinearLayout layoutPhotoText;
        private RelativeLayout photoAlbumLayout;
        private ImageView imgBabyPhoto;

        public AfterBabyPhoto(Context context)
            : base(context)
        {
            this.context = context;
            InflateLayout();
        }

        public AfterBabyPhoto(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            this.context = context;
            InflateLayout();
        }

        public AfterBabyPhoto(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            this.context = context;
            InflateLayout();
        }

        /// <summary>
        /// Recycles the bitmap behind the image view's drawable and clears the view's image. It
        /// then nulls the field, so a second call does nothing.
        /// </summary>
        public void DisposeBitmap()
        {
            if (this.imgBabyPhoto != null)
            {
                ((BitmapDrawable)this.imgBabyPhoto.Drawable).Bitmap?.Recycle();
                this.imgBabyPhoto.SetImageBitmap(null);
                this.imgBabyPhoto = null;
            }
        }

        private void InflateLayout()
        {
            // Inflating with this as the root attaches the layout's views under this control,
            // which is why FindViewById on this finds them.
            LayoutInflater.FromContext(context).Inflate(Resource.Layout.AfterBabyPhoto, this);
            photoAlbumLayout = FindViewById<RelativeLayout>(Resource.Id.afterbabyphotolayout);
            layoutPhotoText = FindViewById<LinearLayout>(Resource.Id.afterbabystackedtextlayout);
            imgBabyPhoto = FindViewById<ImageView>(Resource.Id.afterbabyphoto);
        }

        public void SetImage(string path)
        {
            // Requests a subsampled decode so a large photo is not loaded at full size. The retry
            // helper raises this value when decoding throws.
            var options = new BitmapFactory.Options
            {
                InSampleSize = 3
            };

            var result = GenerateScaledBitmapWithRetry(path, options);

            this.imgBabyPhoto.SetImageBitmap(result);
        }

        /// <summary>
        /// Decodes the file with the given options. If decoding throws, it adds one to InSampleSize
        /// on the same options object and calls itself again, so 3 becomes 4, then 5, until a
        /// decode returns. A null from DecodeFile is returned as is.
        /// </summary>
        private Bitmap GenerateScaledBitmapWithRetry(string path, BitmapFactory.Options options)
        {
            Bitmap result;
            try
            {
                result = BitmapFactory.DecodeFile(path, options);
            }
            catch (System.Exception)
            {
                options.InSampleSize = options.InSampleSize + 1;
                return GenerateScaledBitmapWithRetry(path, options);
            }
            return result;
        }

        public void ShowText(bool show)
        {
            // Gone also frees the text's layout space, unlike Invisible.
            this.layoutPhotoText.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}

/*
 * Gives a Button a lavender background taken from the app's color resources, and creates two
 * TextViews: one holding the "Add Photo" caption and one holding an icon glyph.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables.Shapes;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    public class AddPhotoButton : Button
    {
        /// <summary>
        /// Kept from the constructor because Initialize reads it to resolve the color and to create
        /// both TextViews. Each constructor assigns it before calling Initialize.
        /// </summary>
        private readonly Context context;

        private TextView lblLabel;
        private TextView lblCameraIcon;

        public AddPhotoButton(Context context)
            :base(context)
        {
            this.context = context;
            Initialize();
        }

        public AddPhotoButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            this.context = context;
            Initialize();
        }

        public AddPhotoButton(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            this.context = context;
            Initialize();
        }

        /// <summary>
        /// Setup shared by all three constructors. It must run after context is assigned, since
        /// ColorHelper and the TextView constructor both use it.
        /// </summary>
        private void Initialize()
        {
            this.SetBackgroundColor(ColorHelper.GetColorResource(this.context, Resource.Color.BackgroundColorLavender));
            lblLabel = new TextView(this.context)
            {
                Text = "Add Photo"
            };

            lblCameraIcon = new TextView(this.context)
            {
                Text = "\uE07F"
            };
        }
    }
}

/*
 * An image beside a title that shows SelectedImage or NormalImage as Selected says. A tap flips
 * Selected and then raises ViewClicked. Subclasses choose the two images and the horizontal padding.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    public abstract class ImageToggleButton : LinearLayout
    {
        private ImageView imageView;
        private TextView titleView;

        protected ImageToggleButton(Context context, bool isSelected)
            : base(context)
        {
            // Initialize must come first: it creates imageView, which the Selected setter then
            // updates to match isSelected.
            Initialize();
            Selected = isSelected;
        }

        protected ImageToggleButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            // Built from a layout, the button starts out showing NormalImage.
            Initialize();
        }

        protected ImageToggleButton(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        protected ImageToggleButton(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize();
        }

        public event EventHandler ViewClicked;

        public abstract int NormalImage { get; }

        public abstract int SelectedImage { get; }

        /// <summary>
        /// Read by Initialize before any subclass constructor body has run, as are NormalImage and
        /// SelectedImage, so an override must not rely on anything the subclass's constructor sets.
        /// </summary>
        public virtual int PaddingX => Features.Shared.LayoutParams.PaddingX;

        /// <summary>
        /// Reads the label text set by SetTitle; it is empty until then.
        /// </summary>
        public string Title => titleView.Text;

        public override bool Selected
        {
            get { return base.Selected; }
            set
            {
                base.Selected = value;
                // imageView is null until Initialize creates it, so a Selected set earlier changes
                // only the state, not the image.
                imageView?.SetImageResource(value ? SelectedImage : NormalImage);
            }
        }

        public void SetTitle(string title)
        {
            titleView.Text = title;
        }

        private void Initialize()
        {
            Orientation = Orientation.Horizontal;
            SetPadding(PaddingX, Features.Shared.LayoutParams.LabelMargin, PaddingX, Features.Shared.LayoutParams.LabelMargin);

            imageView = new ImageView(Context);
            imageView.SetImageResource(NormalImage);
            titleView = new TextView(Context) { Typeface = FontHelper.OpenSans(Context.Assets) };

            AddView(imageView);
            AddView(titleView);

            Click += (sender, e) =>
            {
                // Selected is flipped before ViewClicked is raised, so handlers read the new
                // state.
                Selected = !Selected;
                ViewClicked?.Invoke(this, e);
            };
        }
    }
}

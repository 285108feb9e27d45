/*
 * Supplies the base toggle button with fixed drawable resource ids for its unselected and selected
 * states, and with zero horizontal padding. Every constructor passes its arguments unchanged to
 * ImageToggleButton, so all other behaviour comes from that base.
 */
using Android.Content;
using Android.Util;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    public class RadioImageButton : ImageToggleButton
    {
        /// <summary>
        /// isSelected goes to the base unchanged as the starting state.
        /// </summary>
        public RadioImageButton(Context context, bool isSelected)
            : base(context, isSelected)
        {
        }

        protected RadioImageButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected RadioImageButton(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
        }

        protected RadioImageButton(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        /// <summary>
        /// This is a compiled resource id, not a drawable.
        /// </summary>
        public override int NormalImage
        {
            get { return Resource.Drawable.selectionRadioNotSelected; }
        }

        public override int SelectedImage
        {
            get { return Resource.Drawable.selectionRadioSelected; }
        }

        /// <summary>
        /// Returning 0 asks for no horizontal padding.
        /// </summary>
        public override int PaddingX
        {
            get { return 0; }
        }
	}
}

/*
 * A Button, built only from a layout, that re-raises each Click as ButtonClicked with itself as
 * sender; SetText sets the shown text.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    /// <summary>
    /// The app's main call-to-action button; a tap raises ButtonClicked.
    /// </summary>
    public class PrimaryButton : Button
    {
        public PrimaryButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Click += (sender, e) => ButtonClicked?.Invoke(this, e);
        }

        public event EventHandler ButtonClicked;

        public void SetText(string text)
        {
            Text = text;
        }
    }
}

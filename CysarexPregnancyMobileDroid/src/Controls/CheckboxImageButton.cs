using Android.Content;

namespace Cysarex.Pregnancy.Mobile.Droid.Controls
{
    /// <summary>
    /// A checkbox input: the toggle button with the checkbox images.
    /// </summary>
    public class CheckboxImageButton : ImageToggleButton
    {
        public CheckboxImageButton(Context context, bool isSelected)
            : base(context, isSelected)
        {
        }

        public override int NormalImage => Resource.Drawable.selectionCheckboxNotSelected;

        public override int SelectedImage => Resource.Drawable.selectionCheckboxSelected;
    }
}

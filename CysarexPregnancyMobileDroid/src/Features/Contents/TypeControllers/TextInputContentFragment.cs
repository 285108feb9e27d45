/*
 * Shows a labelled text box for a text or decimal-number field, filled from the stored value. Once
 * Configure subscribes, it saves the full text on every change. For numeric fields a stored "0"
 * counts as empty, so gaining focus clears it instead of letting typing append to it.
 */
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    using Android.OS;
    using Android.Text;
    using Android.Views;
    using Android.Widget;

    using Cysarex.Pregnancy.Mobile.Droid.Helpers;

    public class TextInputContentFragment : InputContentFragment<TextProperties>
    {
        private TextView title;
        private EditText editText;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.InputText, container, false);

            this.title = view.FindViewById<TextView>(Resource.Id.label);
            this.editText = view.FindViewById<EditText>(Resource.Id.editText);

            this.title.Typeface = FontHelper.OpenSansSemiBold(Context.Assets);
            this.title.Text = Properties.Label;

            if (!string.IsNullOrEmpty(Properties.Placeholder))
            {
                this.editText.Hint = Properties.Placeholder;
            }

            // Numeric fields accept digits with a decimal point; all others get plain text input.
            this.editText.InputType = Properties.IsNumeric ? InputTypes.ClassNumber | InputTypes.NumberFlagDecimal : InputTypes.ClassText;

            this.editText.Text = GetValue();

            // Setting Text above is saved by HandleTextChanged only if Configure has already
            // subscribed, so a numeric value other than "0" is pushed here directly. An empty
            // value is pushed too, since only "0" is excluded.
            if (Properties.IsNumeric && this.editText.Text != "0")
            {
                ValueChanged(this.editText.Text);
            }

            return view;
        }

        protected override void Configure()
        {
            this.editText.TextChanged += HandleTextChanged;
            this.editText.FocusChange += HandleFocusChanged;
        }

        protected override void Deconfigure()
        {
            this.editText.TextChanged -= HandleTextChanged;
            this.editText.FocusChange -= HandleFocusChanged;
        }

        private void HandleTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            ValueChanged(this.editText.Text);
        }

        private void HandleFocusChanged(object sender, View.FocusChangeEventArgs e)
        {
            // Clearing the text raises TextChanged, which saves the empty string in place of "0".
            if (Properties.IsNumeric && e.HasFocus)
            {
                if (GetValue() == "0")
                {
                    this.editText.Text = string.Empty;
                }
            }
        }
    }
}

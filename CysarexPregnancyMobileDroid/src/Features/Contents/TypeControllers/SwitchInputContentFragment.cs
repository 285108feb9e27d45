/*
 * Presents a boolean form input as an Android Switch labelled with Label, using the same
 * CheckboxProperties as the checkbox input. It starts checked when the stored value parses as
 * true, and unchecked when the parse gives false or null. Configure subscribes to CheckedChange,
 * and each toggle stores "True" or "False". Deconfigure unsubscribes.
 */
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    using Android.OS;
    using Android.Views;
    using Android.Widget;

    using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
    using Cysarex.Pregnancy.Mobile.Droid.Helpers;

    public class SwitchInputContentFragment : InputContentFragment<CheckboxProperties>
    {
        private Switch switchView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.switchView = new Switch(this.Context) { Text = Properties.Label, Checked = FormHelper.ParseToBool(GetValue()).GetValueOrDefault() };
            this.switchView.Typeface = FontHelper.OpenSansSemiBold(Context.Assets);

            return this.switchView;
        }

        protected override void Configure()
        {
            this.switchView.CheckedChange += HandleCheckedChange;
        }

        protected override void Deconfigure()
        {
            this.switchView.CheckedChange -= HandleCheckedChange;
        }

        private void HandleCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            ValueChanged(e.IsChecked.ToString());
        }
    }
}

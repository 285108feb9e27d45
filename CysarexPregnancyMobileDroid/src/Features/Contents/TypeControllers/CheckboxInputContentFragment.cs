/*
 * Presents a form input as a single CheckboxImageButton. Its starting state is the stored value
 * parsed as a boolean, or false when the parse yields null. Configure sets the label and
 * subscribes to clicks, and each click writes the button's Selected state back through
 * ValueChanged as "True" or "False". Deconfigure removes that subscription.
 */
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    using System;
    using System.Collections.Generic;

    using Android.OS;
    using Android.Views;

    using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
    using Cysarex.Pregnancy.Mobile.Droid.Controls;
    using Cysarex.Pregnancy.Mobile.Droid.Helpers;

    public class CheckboxInputContentFragment : InputContentFragment<CheckboxProperties>
    {
        private CheckboxImageButton checkboxImageButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.checkboxImageButton = new CheckboxImageButton(this.Context, FormHelper.ParseToBool(GetValue()).GetValueOrDefault());

            return this.checkboxImageButton;
        }

        protected override void Configure()
        {
            this.checkboxImageButton.SetTitle(Properties.Label);
            this.checkboxImageButton.ViewClicked += HandleCheckboxImageButtonClicked;
        }

        protected override void Deconfigure()
        {
            this.checkboxImageButton.ViewClicked -= HandleCheckboxImageButtonClicked;
        }

        private void HandleCheckboxImageButtonClicked(object sender, EventArgs e)
        {
            ValueChanged(this.checkboxImageButton.Selected.ToString());
        }
    }
}

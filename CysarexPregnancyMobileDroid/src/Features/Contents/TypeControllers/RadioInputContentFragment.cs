/*
 * Presents a single-choice form input either as segmented Buttons, when DisplayType is
 * "Segmented", or as RadioImageButtons otherwise. Both styles preselect the option that matches
 * the stored value, ignoring case. A click then highlights only the clicked item and stores its
 * option string. Labels replace option strings only when OptionLabels has one entry per option.
 * Segmented buttons get their click handlers when built, while radio buttons are subscribed in
 * Configure and unsubscribed in Deconfigure.
 */
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    using System;
    using System.Collections.Generic;

    using Android.OS;
    using Android.Views;
    using Android.Widget;

    using Cysarex.Pregnancy.Mobile.Droid.Controls;
    using Cysarex.Pregnancy.Mobile.Droid.Helpers;

    public class RadioInputContentFragment : InputContentFragment<RadioProperties>
    {
        /// <summary>
        /// Filled only in the radio style and left null for Segmented, which is why Configure and
        /// Deconfigure check DisplayType before looping.
        /// </summary>
        private List<RadioImageButton> radioImageButtons;
        private TextView title;
        private LinearLayout radioButtonLayoutContainer;
        /// <summary>
        /// True when labels exist and their count equals the option count, so a label and an option
        /// at the same index belong together. For example, 3 options with 2 labels show the raw
        /// options.
        /// </summary>
        private bool hasOptionLabels;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Set first, because both builders below call GetOptionLabel.
            hasOptionLabels = Properties.OptionLabels != null && Properties.Options.Count == Properties.OptionLabels.Count; 
            
            var view = inflater.Inflate(Resource.Layout.InputRadio, container, false);

            this.title = view.FindViewById<TextView>(Resource.Id.label);
            this.radioButtonLayoutContainer = view.FindViewById<LinearLayout>(Resource.Id.radiobuttoncontainer);

            this.title.Typeface =  FontHelper.OpenSansSemiBold(Context.Assets);
            this.title.Text = Properties.Label;

            if (Properties.DisplayType == "Segmented")
            {
                ConfigureSegmentedControl();
            }
            else
            {
                ConfigureRadioButtons();
            }

            return view;
        }

        protected override void Configure()
        {
            if (Properties.DisplayType != "Segmented")
            {
                foreach (var radioImageButton in radioImageButtons)
                {
                    radioImageButton.ViewClicked += HandleRadioButtonClicked;
                }
            }
        }

        protected override void Deconfigure()
        {
            if (Properties.DisplayType != "Segmented")
            {
                foreach (var radioImageButton in radioImageButtons)
                {
                    radioImageButton.ViewClicked -= HandleRadioButtonClicked;
                }
            }
        }

        private void ConfigureSegmentedControl()
        {
            var response = GetValue();
            var segments = new List<Button>();

            foreach (var option in Properties.Options)
            {
                var segment = new Button(Context) { Text = GetOptionLabel(option), Selected = IsSelected(response, option) };
                segment.SetAllCaps(false);
                segment.SetBackgroundResource(segment.Selected ? Resource.Drawable.SegmentHighlightedBackground : Resource.Drawable.SegmentNormalBackground);
                // Each closure captures its own option and segment along with the shared list,
                // which is complete before any click can arrive.
                segment.Click += (sender, e) =>
                {
                    foreach (var item in segments)
                    {
                        // Leaves only the clicked segment selected, and sets every background from
                        // its Selected state.
                        item.Selected = item == segment;
                        item.SetBackgroundResource(item.Selected ? Resource.Drawable.SegmentHighlightedBackground : Resource.Drawable.SegmentNormalBackground);
                    }

                    // Stores the option string, not the visible label.
                    ValueChanged(option);
                };

                segments.Add(segment);
                this.radioButtonLayoutContainer.AddView(segment);
            }
        }

        private void ConfigureRadioButtons()
        {
            var response = GetValue();
            
            radioImageButtons = new List<RadioImageButton>();

            foreach (var option in Properties.Options)
            {
                var isSelected = IsSelected(response, option);
                var radioImageButton = new RadioImageButton(Context, isSelected);
                radioImageButton.SetTitle(GetOptionLabel(option));
                
                radioImageButtons.Add(radioImageButton);

                this.radioButtonLayoutContainer.AddView(radioImageButton);
            }
        }

        /// <summary>
        /// A null response selects nothing. Otherwise case is ignored, so a stored "yes" selects
        /// the option "Yes".
        /// </summary>
        bool IsSelected(string response, string option)
        {
            return response != null && option.ToLower() == response.ToLower();
        }

        /// <summary>
        /// Returns the label at the option's index. With duplicate options, IndexOf finds the
        /// first, so both show that label.
        /// </summary>
        string GetOptionLabel(string option)
        {
            if (!hasOptionLabels)
            {
                return option;
            }

            var index = Properties.Options.IndexOf(option);
            return Properties.OptionLabels[index];
        }

        /// <summary>
        /// Inverse of GetOptionLabel: it returns the option at the label's index, and the first
        /// match wins when labels repeat.
        /// </summary>
        string GetLabelValue(string label)
        {
            if (!hasOptionLabels)
            {
                return label;
            }

            return Properties.Options[Properties.OptionLabels.IndexOf(label)];
        }

        /// <summary>
        /// Deselects every button except the sender by reference, then maps the sender's Title back
        /// to the option it stands for.
        /// </summary>
        private void HandleRadioButtonClicked(object sender, EventArgs e)
        {
            var view = (View)sender;
            var clickedRadioButton = (RadioImageButton)sender;

            foreach (var radioImageButton in this.radioImageButtons)
            {
                radioImageButton.Selected = radioImageButton == view;
            }

            ValueChanged(GetLabelValue(clickedRadioButton.Title));
        }
    }
}

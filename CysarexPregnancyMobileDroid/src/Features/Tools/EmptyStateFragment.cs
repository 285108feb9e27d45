/*
 * Shows a placeholder screen for a tool that has no data yet: an image, a message and a button
 * that switches the tab to another fragment. Initialize must run before the view is created,
 * because OnCreateView reads the image name, button text and message from Arguments. The screen
 * title is chosen by searching the message for keywords. The redirect target lives in a field
 * rather than in Arguments, so a fragment rebuilt from its Arguments has no target and its button
 * publishes nothing.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Extensions;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;


namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{

    public class EmptyStateFragment : BaseFragment
    {
        /// <summary>
        /// Target fragment published when the button is tapped; while it is null, a tap does
        /// nothing.
        /// </summary>
        private Android.Support.V4.App.Fragment redirectFragment;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Stores the target and copies the three text values into a new Bundle, replacing any
        /// earlier Arguments.
        /// </summary>
        public void Initialize(IEmptyState emptyState, Fragment redirectFragment)
        {
            this.redirectFragment = redirectFragment;

            // kept in the arguments, which the system keeps when it creates the fragment again
            Arguments = new Bundle();
            Arguments.PutString(nameof(IEmptyState.ImageName), emptyState.ImageName);
            Arguments.PutString(nameof(IEmptyState.ButtonText), emptyState.ButtonText);
            Arguments.PutString(nameof(IEmptyState.Message), emptyState.Message);
        }

        private ImageView imgView;
        private TextView txtMessage;
        private Button toolButton;
        private View view;

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // attachToRoot is false because the container adds the returned view itself.
            view = inflater.Inflate(Resource.Layout.EmptyStateFragment, container, false);

            this.imgView = this.view.FindViewById<ImageView>(Resource.Id.emptyState_img);
            this.txtMessage = this.view.FindViewById<TextView>(Resource.Id.emptyState_txt);
            this.toolButton = this.view.FindViewById<Button>(Resource.Id.askSiriButton);

            // The drawable name is the prefix plus ImageName; for example, an ImageName of
            // "weight" gives "emptyState_weight".
            this.imgView.SetFromDrawable(this.Context, "emptyState_" + Arguments.GetString(nameof(IEmptyState.ImageName)));
            this.toolButton.Text = Arguments.GetString(nameof(IEmptyState.ButtonText));
            this.txtMessage.Text = Arguments.GetString(nameof(IEmptyState.Message));
            // The host activity must be a MainActivity; otherwise the cast throws.
            MainActivity home = ((MainActivity)this.Activity);
            // Titles are set only while the activity's current fragment type name contains
            // "EmptyState".
            if (home.CurrentFragmentType().Contains("EmptyState"))
            {

                // Checks run top to bottom and the first substring found wins, so a message with
                // both "weight" and "names" gets "Weight Tracker". Matching is case-sensitive, and
                // a message with none of the keywords leaves the title unchanged.
                if (this.txtMessage.Text.Contains("weight"))
                {
                    home.ChangeTitle("Weight Tracker");
                }
                else if (this.txtMessage.Text.Contains("contraction"))
                {
                    home.ChangeTitle("Contraction Timer");
                }
                else if (this.txtMessage.Text.Contains("preferences"))
                {
                    home.ChangeTitle("Labor Preferences");
                }
                else if (this.txtMessage.Text.Contains("checklist"))
                {
                    home.ChangeTitle("Early Labor Checklist / Form");
                }
                else if (this.txtMessage.Text.Contains("positions"))
                {
                    home.ChangeTitle("Labor Positions");
                }
                else if (this.txtMessage.Text.Contains("instructions"))
                {
                    home.ChangeTitle("Dr. Instructions for Labor");
                }
                else if (this.txtMessage.Text.Contains("diapers"))
                {
                    home.ChangeTitle("Diaper Log");
                }
                else if (this.txtMessage.Text.Contains("feeding"))
                {
                    home.ChangeTitle("Feeding Log");
                }
                else if (this.txtMessage.Text.Contains("pumping"))
                {
                    home.ChangeTitle("Breast Pumping Log");
                }
                else if (this.txtMessage.Text.Contains("memories"))
                {
                    home.ChangeTitle("Baby Journal");
                }
                else if (this.txtMessage.Text.Contains("kicks"))
                {
                    home.ChangeTitle("Kick Counter");
                }
                else if (this.txtMessage.Text.Contains("names"))
                {
                    home.ChangeTitle("Favorite Names for Baby");
                }
                else if (this.txtMessage.Text.Contains("milestones"))
                {
                    home.ChangeTitle("Journal");
                }
                else if (this.txtMessage.Text.Contains("vaccines"))
                {
                    home.ChangeTitle("Family Vaccines");
                }
                else if (this.txtMessage.Text.Contains("medications"))
                {
                    home.ChangeTitle("Approved Medications");
                }
                else if (this.txtMessage.Text.Contains("excercises"))
                {
                    home.ChangeTitle("Exercise Log");
                }
                else if (this.txtMessage.Text.Contains("suggested questions"))
                {
                    home.ChangeTitle("Prenatal Visits");
                }
                else if (this.txtMessage.Text.Contains("healthy lifestyle"))
                {
                    home.ChangeTitle("Healthy Lifestyle Changes");
                }

            }


            return view;
        }

        /// <summary>
        /// Subscribes the button handler; Deconfigure removes the same method, so repeated pairs do
        /// not stack handlers.
        /// </summary>
        protected override void Configure()
        {
            base.Configure();
            this.toolButton.Click += this.ToolButtonClicked;
        }

        protected override void Deconfigure()
        {
            base.Deconfigure();
            this.toolButton.Click -= this.ToolButtonClicked;
        }

        /// <summary>
        /// Virtual so a subclass can change what the button does; by default it redirects.
        /// </summary>
        protected virtual void ToolButtonClicked(object sender, EventArgs e)
        {
            this.RedirectToFragment();
        }

        protected void RedirectToFragment()
        {
            // With no target, nothing is published.
            if (this.redirectFragment != null)
            {
                this.Messenger.Publish(new SwitchTabContentFragmentMesssage(this.redirectFragment));
            }
        }

        /// <summary>
        /// Android recreates fragments through a public parameterless constructor, so this one
        /// serves that path.
        /// </summary>
        public EmptyStateFragment()
        {
        }
    }
}

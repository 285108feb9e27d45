/*
 * Shows how many wet, dirty and both-type diaper changes the selected baby has logged today, and
 * lets the user log a new change with one tap or through an entry modal. Each log action goes
 * through the Mediator and then calls UpdateLabels, which queries all diaper changes again and
 * recounts them for today and for currentBaby. When the form response gives more than one baby, a
 * row of segment buttons selects currentBaby, the shared index used both for new entries and for
 * counting. Configure and Deconfigure attach and detach the click handlers as a pair.
 */
namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.Graphics;
    using Android.OS;
    using Android.Support.V4.App;
    using Android.Views;
    using Android.Widget;
    using Core.Extensions;
    using Core.Features.Forms;
    using Core.Features.Tools;
    using Core.Features.Tools.DiaperLog;
    using Envoc.Core.Common.Queries;
    using Cysarex.Pregnancy.Mobile.Droid.Configuration;
    using AppActivity = Android.App.Activity;
    using Core = Cysarex.Pregnancy.Mobile.Core;
    using Utilities = Cysarex.Pregnancy.Mobile.Droid.Helpers;

    /// <summary>
    /// Tool screen over DiaperChange entries; the ToolFragment base supplies the Mediator and
    /// OpenModal used below.
    /// </summary>
    public class DiaperLogFragment : ToolFragment<DiaperChange>
    {
        // tool properties
        private readonly IToolModalHandler<DiaperChange> modalHandler;
        private View view;
        private Button wetBtn;
        private Button dirtyBtn;
        private Button bothBtn;
        private TextView addTxt;
        private TextView totalTxt;
        private TextView amountTxt;
        private TextView toolHelp;
        /// <summary>
        /// One segment button per baby, in baby order, so a list index is the same as a baby
        /// number.
        /// </summary>
        private List<Button> buttons;
        /// <summary>
        /// Zero-based index of the selected baby; it is stored in DiaperChange.Baby for new
        /// entries, matched against that field when counting, and used to index buttons.
        /// </summary>
        private int currentBaby;
        /// <summary>
        /// Number of babies from the form response; only a value above 1 builds the segment
        /// buttons.
        /// </summary>
        private int babyAmount;
        private LinearLayout buttonContainer;

        #region Tool Specific Helper "page" content

        /// <summary>
        /// HTML shown in the help dialog opened by ToolHelpClicked.
        /// </summary>
        protected override string HelperMarkup => @"It is important to keep track of your baby’s wet and dirty diapers until feeding is well established. Your baby’s diaper should be very wet 6 to 8 times in 24 hours. If you are breastfeeding, your baby may not have this many wet diapers per day until your milk transitions from colostrum to mature breast milk.
            <br /><br />Babies should have at least two bowel movements, or stools, each day. The stools are usually a yellow or brown color. The bowel movement of breastfed babies will appear loose and may happen more frequently.
            <br /><h3><italic>Notify your baby’s doctor for the following:</italic></h3>
            <ul>
                <li>Fewer than 6 to 8 wet diapers per day (after milk has transitioned from colostrums or “early milk” to “mature milk” for breastfed babies).</li>
                <li>No stool for 48 hours.</li>
            </ul>
            <h3><italic><u>Immediately</u> notify your baby’s doctor if:</italic></h3>
                <ul>
                    <li>Your baby has several watery or diarrhea stools one right after the other within 6 to 8 hours.</li>
                    <li>This can be a symptom of an illness or food intolerance and could cause your baby to dehydrate.</li>
                </ul></br></br></br></br></br></br></br>";

        #endregion


        #region Constructor

        /// <summary>
        /// The modal handler is passed to OpenModal by AddTxtClicked; selection starts at the first
        /// baby.
        /// </summary>
        public DiaperLogFragment(IToolModalHandler<DiaperChange> modalHandler)
        {
            this.modalHandler = modalHandler;
            this.currentBaby = 0;

        }

        #endregion

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment's container adds the returned view
            // itself.
            this.view = inflater.Inflate(Resource.Layout.fragment_diaper_log, container, false);

            /* NEEDED FOR HELP STATE */
            this.toolHelp = this.view.FindViewById<TextView>(Resource.Id.tool_help);

            this.wetBtn = this.view.FindViewById<Button>(Resource.Id.wet_btn);
            this.dirtyBtn = this.view.FindViewById<Button>(Resource.Id.dirty_btn);
            this.bothBtn = this.view.FindViewById<Button>(Resource.Id.both_btn);
            this.addTxt = this.view.FindViewById<TextView>(Resource.Id.addLog_txt);
            this.totalTxt = this.view.FindViewById<TextView>(Resource.Id.totalAmount_txt);
            this.amountTxt = this.view.FindViewById<TextView>(Resource.Id.thingAmount_txt);
            this.wetBtn.Text = "Wet";
            this.dirtyBtn.Text = "Dirty";
            this.bothBtn.Text = "Both";
            this.buttonContainer = this.view.FindViewById<LinearLayout>(Resource.Id.babyButtonContainer);
            // A new list each time the view is built, so buttons from an earlier view are neither
            // restyled nor indexed.
            this.buttons = new List<Button>();
            // Convert.ToInt32 turns a null response into 0, which, like 1, builds no segment
            // buttons.
            this.babyAmount = Convert.ToInt32(this.Mediator.Request(new Core.Features.Forms.GetFormResponseQuery("number-of-babies", default(bool))));

            this.ResetAllButtons();
            // currentBaby keeps its value across view rebuilds, so the rebuilt selector highlights
            // the baby chosen before.
            this.AddSegmentButtons();

            // The help text is a single private-use code point that renders as an icon only with
            // this icon font.
            this.toolHelp.Typeface = Utilities.FontHelper.SimpleLineIcons(this.Context.Assets);
            this.toolHelp.Text = "\uE05D";
            this.UpdateLabels();
            ((MainActivity)this.Activity).ChangeTitle("Diaper Log");
            return this.view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Counts are limited to today's date, so recounting on resume picks up new entries and
            // a change of day since the view was last shown.
            this.UpdateLabels();
        }

        /// <summary>
        /// Builds the baby selector only for more than one baby; with zero or one baby the
        /// container stays empty and currentBaby keeps its value.
        /// </summary>
        private void AddSegmentButtons()
        {
            LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(
            ViewGroup.LayoutParams.WrapContent,
            ViewGroup.LayoutParams.WrapContent);

            // Weight 1 on every button shares the row's width equally.
            layoutParams.Weight = 1;
            // Names are read by index i, so the list must be in baby order and at least babyAmount
            // long.
            List<string> babyNames = this.Mediator.Request(new GetBabyNamesQuery());

            if (this.babyAmount > 1)
            {
                // Text size scales with screen width through integer division; for example, a
                // 1080-pixel-wide screen gives 27 pixels before conversion to display points.
                var tabLabelSize = this.Resources.DisplayMetrics.WidthPixels / 40;

                //Create and add break labels
                for (var i = 0; i < this.babyAmount; i++)
                {
                    var segmentButton = new Button(this.Context)
                    {
                        LayoutParameters = layoutParams,
                        TextSize = Utilities.PixelHelper.DisplayPointsFromPixels(this.Context, tabLabelSize),
                        Text = babyNames[i]
                    };

                    this.buttons.Add(segmentButton);
                    segmentButton.SetBackgroundResource(Resource.Drawable.rounded_segmented_button_right);
                    segmentButton.SetTextColor(new Android.Graphics.Color(Utilities.ColorHelper.GetColorResource(this.Context, Resource.Color.blue_menu_background)));
                    segmentButton.SetAllCaps(false);
                    this.buttonContainer.AddView(segmentButton);
                    // The index is stored as text so the click handler can parse it back into
                    // currentBaby.
                    segmentButton.Tag = i.ToString();
                    // A tap restyles every button as unselected, highlights this one, switches
                    // currentBaby and recounts for that baby.
                    segmentButton.Click += (sender, args) =>
                    {
                        this.ResetAllButtons();
                        segmentButton.SetBackgroundResource(Resource.Drawable.rounded_segmented_button_left_selected);
                        segmentButton.SetTextColor(new Android.Graphics.Color(Utilities.ColorHelper.GetColorResource(this.Context, Resource.Color.blue_accent)));
                        this.currentBaby = Convert.ToInt32(segmentButton.Tag.ToString());
                        this.UpdateLabels();
                    };
                }

                // Highlights the current selection once all buttons exist; currentBaby must be
                // below babyAmount here.
                buttons[currentBaby].SetBackgroundResource(Resource.Drawable.rounded_segmented_button_left_selected);
                buttons[currentBaby].SetTextColor(new Android.Graphics.Color(Utilities.ColorHelper.GetColorResource(this.Context, Resource.Color.blue_accent)));
            }
        }

        /// <summary>
        /// Puts every segment button back in the unselected style; with an empty list it does
        /// nothing.
        /// </summary>
        private void ResetAllButtons()
        {
            foreach (var button in this.buttons)
            {
                button.SetBackgroundResource(Resource.Drawable.rounded_segmented_button_right);
                button.SetTextColor(new Android.Graphics.Color(Utilities.ColorHelper.GetColorResource(this.Context, Resource.Color.blue_menu_background)));
            }
        }

        /// <summary>
        /// Reapplies the unselected style to all buttons and then highlights currentBaby; it needs
        /// at least currentBaby + 1 buttons.
        /// </summary>
        private void Resume()
        {
            this.ResetAllButtons();
            buttons[currentBaby].SetBackgroundResource(Resource.Drawable.rounded_segmented_button_left_selected);
            buttons[currentBaby].SetTextColor(new Android.Graphics.Color(Utilities.ColorHelper.GetColorResource(this.Context, Resource.Color.blue_accent)));
        }

        /// <summary>
        /// Recounts and then subscribes the handlers; Deconfigure removes the same method groups,
        /// and subscribing twice without it would run each handler twice per tap.
        /// </summary>
        protected override void Configure()
        {
            base.Configure();
            this.UpdateLabels();
            this.wetBtn.Click += this.WetBtnClicked;
            this.dirtyBtn.Click += this.DirtyBtnClicked;
            this.bothBtn.Click += this.BothBtnClicked;
            this.addTxt.Click += this.AddTxtClicked;
            this.toolHelp.Click += this.ToolHelpClicked;
        }

        protected override void Deconfigure()
        {
            base.Deconfigure();
            this.wetBtn.Click -= this.WetBtnClicked;
            this.dirtyBtn.Click -= this.DirtyBtnClicked;
            this.bothBtn.Click -= this.BothBtnClicked;
            this.addTxt.Click -= this.AddTxtClicked;
            this.toolHelp.Click -= this.ToolHelpClicked;
        }

        /// <summary>
        /// Resolves the help dialog, fills it with HelperMarkup and shows it under the "dialog"
        /// tag, replacing any dialog already shown under that tag.
        /// </summary>
        private void ToolHelpClicked(object sender, EventArgs e)
        {
            HelpModalFragment.NewInstance(null);
            var fragment = App.Resolve<HelpModalFragment>();
            fragment.Initialize("Tool Help", this.HelperMarkup);

            // Same transaction, but addToBackStack() and setting a custom animation on the transition.
            FragmentTransaction transaction = FragmentManager.BeginTransaction();

            // Remove fragment else it will crash as it is already added to backstack
            Fragment prev = FragmentManager.FindFragmentByTag("dialog");
            if (prev != null)
            {
                transaction.Remove(prev);
            }

            // Because the transaction is on the back stack, pressing Back dismisses the dialog.
            transaction.AddToBackStack(null);
            fragment.Show(transaction, "dialog");
        }

        /// <summary>
        /// Selected style, the same one applied to the current baby's segment button.
        /// </summary>
        private void SelectedButton(Button button)
        {
            button.SetBackgroundResource(Resource.Drawable.rounded_segmented_button_left_selected);
            button.SetTextColor(Utilities.ColorHelper.GetColorResource(this.Context, Resource.Color.blue_accent));
        }

        /// <summary>
        /// Unselected style, the same one ResetAllButtons applies.
        /// </summary>
        private void DeselectedButton(Button button)
        {
            button.SetBackgroundResource(Resource.Drawable.rounded_segmented_button_right);
            button.SetTextColor(Utilities.ColorHelper.GetColorResource(this.Context, Resource.Color.blue_menu_background));
        }

        /// <summary>
        /// The type strings passed by these three handlers must match the ones UpdateLabels counts
        /// exactly, since the comparison is case-sensitive.
        /// </summary>
        private void WetBtnClicked(object sender, EventArgs e)
        {
            this.AddDiaperChange("Wet");
        }

        private void DirtyBtnClicked(object sender, EventArgs e)
        {
            this.AddDiaperChange("Dirty");
        }

        private void BothBtnClicked(object sender, EventArgs e)
        {
            this.AddDiaperChange("Both");
        }

        /// <summary>
        /// Opens the entry modal with a change pre-filled for now and for the selected baby;
        /// UpdateLabels is passed as the callback, so the counts refresh afterward.
        /// </summary>
        private void AddTxtClicked(object sender, EventArgs e)
        {
            var newDiaperChange = new DiaperChange
            {
                Date = DateTime.UtcNow,
                Baby = this.currentBaby
            };

            this.OpenModal(this.modalHandler, newDiaperChange, this.UpdateLabels);
        }

        private void AddDiaperChange(string type)
        {
            // The command runs asynchronously; the counts refresh in its completion callback, not
            // right after this call.
            this.Mediator.ExecuteAsync(new AddDiaperChangeCommand(type, this.currentBaby), x =>
            {
                this.UpdateLabels();
            });
        }
        /// <summary>
        /// Each of the three totals issues its own query over all diaper changes. For example, 4
        /// wet, 1 dirty and 2 both today show "Today's Total: 7" and "Wet: 4 • Dirty: 1 • Both: 2".
        /// </summary>
        private void UpdateLabels()
        {
            var wet = this.GetBabyDiaperTypeTotal(this.currentBaby, "Wet");
            var dirty = this.GetBabyDiaperTypeTotal(this.currentBaby, "Dirty");
            var both = this.GetBabyDiaperTypeTotal(this.currentBaby, "Both");

            int total = wet + dirty + both;
            this.totalTxt.Text = "Today's Total: " + total;
            this.amountTxt.Text = "Wet: " + wet + " • Dirty: " + dirty + " • Both: " + both;
        }

        protected void UpdateLabelFromDiaperQuery(TextView txtView, IQuery<string> query)
        {
            // The query result is appended to the view's existing text on the UI thread, so each
            // call adds to the label rather than replacing it.
            this.Mediator.RequestAsync(query, (string text) => this.Activity.RunOnUiThread(() => txtView.Text = txtView.Text + text));
        }

        private IEnumerable<DiaperChange> GetDiaperChanges()
        {
            return this.Mediator.Request(new GetBabyDiaperChangesQuery());
        }

        /// <summary>
        /// Keeps only the changes whose Baby equals the given zero-based baby number, in query
        /// order.
        /// </summary>
        private List<DiaperChange> GetSpecificBabyDiaperChanges(int babyNumber)
        {
            var diaperList = this.GetDiaperChanges();
            List<DiaperChange> babyDiaperList = new List<DiaperChange>();

            foreach (var diaperChange in diaperList)
            {
                if (babyNumber == diaperChange.Baby)
                {
                    babyDiaperList.Add(diaperChange);
                }
            }

            return babyDiaperList;
        }

        private int GetBabyDiaperTypeTotal(int babyNumber, string diaperType)
        {
            // Skips entries with no type and keeps those whose date part equals today's local
            // date; the time of day is ignored.
            var diaperList = this.GetSpecificBabyDiaperChanges(babyNumber).Where(x => x.Type != null && x.Date.Date == DateTime.Today.Date);
            int numberOfType = 0;
            foreach (var diaper in diaperList)
            {
                // The match is ordinal and case-sensitive, so "wet" would not count as "Wet".
                if (diaper.Type.Equals(diaperType))
                {
                    numberOfType++;
                }
            }
            return numberOfType;
        }
    }
}

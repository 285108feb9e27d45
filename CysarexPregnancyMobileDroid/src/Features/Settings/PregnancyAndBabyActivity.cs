/*
 * Edits what the app knows of the pregnancy and the babies: the due date, whether the baby is
 * delivered, and one to three babies with their names and genders. Like AppSettingsActivity it
 * stores the answers as form responses whenever the screen pauses, then configures App.User from them.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Shared.Extensions;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Settings
{
    [Activity(Label = "PregnancyAndBabyActivity", Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class PregnancyAndBabyActivity : BaseActivity
    {
        // The stored gender of each radio button: don't know, boy, girl
        private static readonly string[] Genders = { string.Empty, "Boy", "Girl" };

        private ImageView backImg;
        private EditText dueDateText;
        private Switch deliveredSwitch;
        private Button[] babyButtons;
        private EditText[] babyNames;
        /// <summary>
        /// One row per baby, each holding its don't know, boy and girl buttons in the order of
        /// Genders, so a button's index is its stored gender's index.
        /// </summary>
        private RadioButton[][] genderButtons;
        /// <summary>
        /// Views of each baby past the first, shown only while the number of babies reaches that
        /// row; the first row is empty because the first baby is always shown.
        /// </summary>
        private View[][] babyViews;
        /// <summary>
        /// Built once with the starting date and reused each time the due date field is tapped.
        /// </summary>
        private DatePickerDialog dueDatePicker;
        /// <summary>
        /// Null while App.User has no due date and none has been picked; SaveData writes it only
        /// when it is set.
        /// </summary>
        private DateTime? dueDate;
        /// <summary>
        /// Always 1 to 3 once SetNumberOfBabies has run.
        /// </summary>
        private int numberOfBabies;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_pregnancy_and_baby);

            SetSupportActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.Title = "";
            var title = FindViewById<TextView>(Resource.Id.toolbar_title);
            title.Text = "Pregnancy & Baby";
            title.Typeface = FontHelper.OpenSansSemiBold(Assets);

            backImg = FindViewById<ImageView>(Resource.Id.backImg);
            dueDateText = FindViewById<EditText>(Resource.Id.pregnancyAndBabyDueDate);
            deliveredSwitch = FindViewById<Switch>(Resource.Id.deliveredSwitch);
            babyButtons = new[] { FindViewById<Button>(Resource.Id.oneBabyBtn), FindViewById<Button>(Resource.Id.twoBabyBtn), FindViewById<Button>(Resource.Id.threeBabyBtn) };
            babyNames = new[] { FindViewById<EditText>(Resource.Id.babyNameEditText), FindViewById<EditText>(Resource.Id.babyNameEditText2), FindViewById<EditText>(Resource.Id.babyNameEditText3) };
            genderButtons = new[]
            {
                new[] { FindViewById<RadioButton>(Resource.Id.radio_dontKnow), FindViewById<RadioButton>(Resource.Id.radio_boy), FindViewById<RadioButton>(Resource.Id.radio_girl) },
                new[] { FindViewById<RadioButton>(Resource.Id.radio_dontKnow2), FindViewById<RadioButton>(Resource.Id.radio_boy2), FindViewById<RadioButton>(Resource.Id.radio_girl2) },
                new[] { FindViewById<RadioButton>(Resource.Id.radio_dontKnow3), FindViewById<RadioButton>(Resource.Id.radio_boy3), FindViewById<RadioButton>(Resource.Id.radio_girl3) }
            };
            babyViews = new[]
            {
                new View[0],
                new[] { FindViewById(Resource.Id.babyNameText2), babyNames[1], FindViewById(Resource.Id.babyGenderText2), FindViewById(Resource.Id.radioBabyGender2) },
                new[] { FindViewById(Resource.Id.babyNameText3), babyNames[2], FindViewById(Resource.Id.radioBabyGender3) }
            };

            dueDate = App.User.DueDate;
            // With no due date yet the picker opens at today.
            var pickerDate = dueDate ?? DateTime.Today;
            // DatePickerDialog counts months from 0.
            dueDatePicker = new DatePickerDialog(new ContextThemeWrapper(this, Resource.Style.DatePickerTheme), HandleDueDateSet, pickerDate.Year, pickerDate.Month - 1, pickerDate.Day);
            dueDateText.Text = dueDate?.ToShortDateString();
            deliveredSwitch.Checked = App.User.HasDelivered;

            // All three babies are loaded, even those not shown, so raising the count reveals
            // their stored answers.
            for (var i = 0; i < babyNames.Length; i++)
            {
                // Each baby's responses are stored under the key made by ToMultiKey from its
                // index.
                babyNames[i].Text = Request(new GetFormResponseQuery("baby-name".ToMultiKey(i)));
                // A stored value not in Genders, null included, gives -1, which Math.Max turns
                // into the don't know button; "Girl" gives 2.
                var gender = Array.IndexOf(Genders, Request(new GetFormResponseQuery("baby-gender".ToMultiKey(i))));
                genderButtons[i][Math.Max(gender, 0)].Checked = true;
            }

            // Runs after the fields are filled and sets which rows are visible.
            SetNumberOfBabies(App.User.NumberOfBabies);
        }

        protected override void Configure()
        {
            backImg.Click += HandleBackClicked;
            dueDateText.Click += HandleDueDateClicked;
            foreach (var button in babyButtons)
            {
                button.Click += HandleBabyButtonClicked;
            }
        }

        protected override void Deconfigure()
        {
            backImg.Click -= HandleBackClicked;
            dueDateText.Click -= HandleDueDateClicked;
            foreach (var button in babyButtons)
            {
                button.Click -= HandleBabyButtonClicked;
            }
        }

        protected override void OnPause()
        {
            // The answers are saved before the base pause handling runs.
            SaveData();
            base.OnPause();
        }

        public override void OnBackPressed()
        {
            // Finishes without the base handling and plays a slide animation for the exit.
            Finish();
            OverridePendingTransition(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_slide_out_top);
        }

        private void SetNumberOfBabies(int number)
        {
            // Clamps to 1 to 3: 0 becomes 1 and 5 becomes 3. With 2, the second button is selected
            // and rows 0 and 1 are visible while row 2 is gone.
            numberOfBabies = Math.Max(1, Math.Min(number, babyButtons.Length));

            for (var i = 0; i < babyButtons.Length; i++)
            {
                babyButtons[i].Selected = i == numberOfBabies - 1;
                foreach (var view in babyViews[i])
                {
                    view.Visibility = i < numberOfBabies ? ViewStates.Visible : ViewStates.Gone;
                }
            }
        }

        private void SaveData()
        {
            // The due date is written, as ticks, only when one is set and differs from App.User's,
            // so an unchanged date is not saved again.
            if (dueDate.HasValue && dueDate != App.User.DueDate)
            {
                Execute(new SaveFormResponseCommand("due-date", dueDate.Value.Ticks.ToString()));
            }

            Execute(new SaveFormResponseCommand("user-delivered", deliveredSwitch.Checked.ToString()));
            Execute(new SaveFormResponseCommand("number-of-babies", numberOfBabies.ToString()));

            // Only the babies within the current count are saved; the responses of babies beyond
            // it keep what was stored.
            for (var i = 0; i < numberOfBabies; i++)
            {
                // FindIndex gives -1 when no button is checked, which is stored as don't know.
                var gender = Array.FindIndex(genderButtons[i], x => x.Checked);
                Execute(new SaveFormResponseCommand("baby-name".ToMultiKey(i), babyNames[i].Text));
                Execute(new SaveFormResponseCommand("baby-gender".ToMultiKey(i), Genders[Math.Max(gender, 0)]));
            }

            // Comes last so App.User is configured after every response is written.
            Execute(new ConfigureUserInfoCommand());
        }

        private void HandleDueDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            dueDate = e.Date;
            dueDateText.Text = e.Date.ToShortDateString();
        }

        private void HandleDueDateClicked(object sender, EventArgs e)
        {
            dueDatePicker.Show();
        }

        private void HandleBabyButtonClicked(object sender, EventArgs e)
        {
            // The tapped button's position plus one is the count: the third button gives 3.
            SetNumberOfBabies(Array.IndexOf(babyButtons, sender) + 1);
        }

        private void HandleBackClicked(object sender, EventArgs e)
        {
            OnBackPressed();
        }
    }
}

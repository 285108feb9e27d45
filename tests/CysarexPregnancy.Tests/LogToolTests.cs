/*
 * Tests the log tools of the Tools tab, such as the weight tracker, approved medications,
 * exercise, vaccines, baby names and phone numbers, in two ways. Most tests drive the app through
 * Phone from a user 25 weeks pregnant and read back the log table with Log. The last tests work
 * without the UI on a TestApp: the weight-change column and WeightTrackerService, the validity of
 * each modal's handler, phone number formatting and the export of a log. Dates shown are compared
 * as MM/dd/yyyy, built with Cell.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Exercise;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhoneNumbers;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Vaccines;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker;
using Envoc.Core.Common.Data;
using Android.Runtime;
using Android.Support.V4.App;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.Logs;

namespace CysarexPregnancy.Tests
{
    public class LogToolTests
    {
        // 25 weeks pregnant today
        static readonly DateTime DueDate = DateTime.Today.AddDays(105);

        /// <summary>Opens a tool from its tile on the Tools tab.</summary>
        static string Open(Phone phone, string tool) => phone.Do("tap tools", "tap " + tool);

        /// <summary>The log table's cells on the screen, header first.</summary>
        static string Log(string screen)
        {
            // Log finds the TableLayout line and takes the column where its "T" stands as the
            // table's indent; if there is no table, FindIndex gives -1 and the indexing throws.
            var lines = screen.Split('\n');
            var table = Array.FindIndex(lines, x => x.Contains("TableLayout #tableLayout"));
            var indent = lines[table].IndexOf('T');
            // Only the lines right below that have a space at the indent column, the table's
            // children, are kept; each loses its first nine characters, so a line like `  TextView
            // "Date" (bold)` gives `"Date" (bold)`.
            return string.Join(" | ", lines.Skip(table + 1).TakeWhile(x => x.Length > indent && x[indent] == ' ')
                .Select(x => x.Trim().Substring("TextView ".Length)));
        }

        /// <summary>
        /// Gives a date as a quoted cell in the form that Log returns, for example "03/05/2027"
        /// with its quotes.
        /// </summary>
        static string Cell(DateTime date) => $"\"{date:MM/dd/yyyy}\"";

        [Fact]
        public void WeightTrackerLabelsAndLogFollowItsEntries()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                Assert.Contains("\"Use this tool to track your weight throughout your pregnancy.\"", Open(phone, "Weight Tracker"));
                phone.Do("tap askSiriButton", "tap Add Weight Log");
                // After a date is picked but no weight is typed, Save is still disabled.
                Assert.Contains("\"Save\" (disabled)", phone.Do("tap editText:1", $"date {DateTime.Today:yyyy-MM-dd}"));
                phone.Do("type editText:2 150", "tap Save");
                // 63 days is 9 weeks, so this entry falls in week 25 − 9 = 16.
                var earlier = DateTime.Today.AddDays(-63);
                var screen = phone.Do("tap Add Weight Log", "tap editText:1", $"date {earlier:yyyy-MM-dd}", "type editText:2 140.5", "tap Save");

                // The current weight is the latest entry (150), the pre-pregnancy weight the
                // earliest (140.5), and the change 150 − 140.5 = +9.5; in the log, rows run oldest
                // first, and each change is measured from the row before, the first being "0 lbs".
                Assert.Contains("#weight_tracker_currentweight_txt \"150 lbs\"", screen);
                Assert.Contains("#weight_tracker_weightchange_txt \"+9.5 lbs\"", screen);
                Assert.Contains("#weight_tracker_prepregnancy_txt \"140.5 lbs\"", screen);
                Assert.Equal($"\"Date\" | \"Week\" | \"Weight\" | \"Change\" | {Cell(earlier)} | \"16\" | \"140.5 lbs\" | \"0 lbs\" | {Cell(DateTime.Today)} | \"25\" | \"150 lbs\" | \"+9.5 lbs\"", Log(screen));

                Assert.Contains("WebView \"Weight (lbs) 140.5\"", phone.Do("tap 140.5 lbs"));
                // Editing the earlier entry to 145 makes the change 150 − 145 = +5.
                screen = phone.Do("tap Edit", "type editText:2 145", "tap details_save_btn", "back");
                Assert.Contains("#weight_tracker_weightchange_txt \"+5 lbs\"", screen);
                Assert.EndsWith("\"145 lbs\" | \"0 lbs\" | " + Cell(DateTime.Today) + " | \"25\" | \"150 lbs\" | \"+5 lbs\"", Log(screen));

                // After the 145 entry is deleted, 150 is the only entry and so also the
                // pre-pregnancy weight.
                screen = phone.Do("tap 145 lbs", "tap Delete", "tap Yes");
                Assert.Contains("#weight_tracker_prepregnancy_txt \"150 lbs\"", screen);
                Assert.DoesNotContain("145 lbs", screen);

                // the log leaves with the tracker
                phone.Do("tap weekByWeek");
                // After switching to another tab, no LogFragment<WeightLog> is left in the top
                // activity's fragment manager.
                Assert.Empty(((FragmentActivity)AndroidHost.TopActivity).SupportFragmentManager.Fragments.OfType<LogFragment<WeightLog>>());
            }
        }

        [Fact]
        public void ApprovedMedicationsKeepsTheDoctorsNoteAndTheMedicationList()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                Open(phone, "Approved Medications");
                Assert.Contains("#btn_upload \"Upload Photo\"", phone.Do("tap Go To Approved Medications"));
                // the photo dialog closed with the back key stays closed
                Assert.DoesNotContain("-- dialog", phone.Do("tap Upload Photo", "back", "tap settingsImg", "back"));
                // Taking a photo puts a bitmap in img_photo, and tapping it opens a zoomed image.
                var screen = phone.Do("tap Upload Photo", "tap Take Photo");
                Assert.Contains("#img_photo img=bitmap", screen);
                Assert.Contains("ImageView #img_zoom img=bitmap", phone.Do("tap img_photo"));
                // Deleting the photo brings back "Upload Photo"; choosing an existing photo turns
                // the button into "Delete Photo".
                Assert.Contains("#btn_upload \"Upload Photo\"", phone.Do("tap img_zoom", "tap Delete Photo", "tap Delete"));
                Assert.Contains("#btn_upload \"Delete Photo\"", phone.Do("tap contain_photo", "tap Choose Existing"));

                phone.Do("tap List of Medications", "tap Add Medication", "type editText:2 headache");
                // With only the reason typed, Save stays disabled, so the name is required.
                Assert.Contains("Button \"Save\" (disabled)", phone.Do("tap Save"));
                phone.Do("type editText:1 Tylenol", "tap Save", "tap Add Medication", "type editText:1 Zyrtec", "tap Save");
                screen = phone.Do("tap Tylenol", "back");
                // Rows appear in the order they were added, with an empty cell for each missing
                // answer; after opening an entry and going back there is still only one table on
                // the screen.
                Assert.Equal("\"Name\" | \"Reason\" | \"Instructions\" | \"Tylenol\" | \"headache\" | \"\" | \"Zyrtec\" | \"\" | \"\"", Log(screen));
                Assert.Single(Regex.Matches(screen, "#tableLayout"));

                // Deleting the doctor's note photo after the medication list has been used must
                // log no "[error]".
                phone.Do("tap Doctor's Note", "tap Delete Photo", "tap Delete", "back");
                Assert.DoesNotContain("[error]", phone.Log);
            }
        }

        /// <summary>
        /// Each case gives the tool, the button of its empty screen, the modal's title, a step
        /// filling an optional field, a step filling the required field, and the row expected at
        /// the end of the table.
        /// </summary>
        [Theory]
        [InlineData("Exercise Log", "Add Exercise Entry", "Add Exercise Log", "type editText:3 30", "type editText:2 Walking", "\"Walking\" | \"30 mins\"")]
        [InlineData("Prenatal Test Log", "Add Prenatal Test Entry", "Add Prenatal Test", "type editText:3 negative", "type editText:2 Glucose", "\"\" | \"Glucose\" | \"negative\"")]
        [InlineData("Healthy Lifestyle Changes", "Add Lifestyle Change Entry", "Add Healthy Lifestyle Change", "type editText:2 8 hours", "type editText:1 Sleep more", "\"Sleep more\" | \"8 hours\"")]
        [InlineData("Family Vaccines", "Add Family Vaccine", "Add Family Vaccine", "type editText:1 Dad", "type editText:2 Tdap", "\"Dad\" | \"Tdap\" | \"\"")]
        public void AnEmptyLogOffersTheModalWhichSavesOnlyWhatIsValid(string tool, string emptyButton, string title, string optional, string required, string row)
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                Assert.Contains($"#askSiriButton \"{emptyButton}\"", Open(phone, tool));
                Assert.Contains($"#modal_text \"{title}\"", phone.Do("tap askSiriButton", optional));
                Assert.Contains("Button \"Save\" (disabled)", phone.Do("tap Save"));

                // Saving after the required field is filled adds exactly one row, so the row text
                // occurs once in the table.
                var log = Log(phone.Do(required, "tap Save"));
                Assert.EndsWith(row, log);
                Assert.Single(Regex.Matches(log, Regex.Escape(row)));
            }
        }

        [Fact]
        public void LogEntriesAreEditedDeletedExportedAndDeletedAll()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                Open(phone, "Exercise Log");
                var day = DateTime.Today.AddDays(1);
                // The first entry takes the modal's own date; the second is dated tomorrow at
                // 18:15.
                phone.Do("tap askSiriButton", "type editText:2 Walking", "type editText:3 30", "tap Save",
                    "tap Add Exercise Log", "tap editText:1", $"date {day:yyyy-MM-dd}", "time 18:15", "type editText:2 Yoga", "type editText:3 45", "tap Save");
                Assert.Contains("WebView \"Activity Walking\"", phone.Do("tap Walking"));
                var screen = phone.Do("tap Edit", "type editText:2 Swimming", "tap details_save_btn", "back");
                // Renaming Walking to Swimming changes its row in place and leaves a single table.
                Assert.EndsWith("\"Swimming\" | \"30 mins\" | " + Cell(day) + " | \"Yoga\" | \"45 mins\"", Log(screen));
                Assert.Single(Regex.Matches(screen, "#tableLayout"));

                screen = phone.Do("tap Swimming", "tap Delete", "tap Yes");
                Assert.Equal("\"Date\" | \"Activity\" | \"Duration\" | " + Cell(day) + " | \"Yoga\" | \"45 mins\"", Log(screen));

                // an evening time stays on its day, in the details and in the edit form
                Assert.Contains($"WebView \"Date {day:MM/dd/yyyy} 18:15", phone.Do("tap Yoga"));
                // The edit form shows the date in the short "d" pattern with a 12-hour time.
                Assert.Contains($"#editText \"{day:d}, 6:15 PM\"", phone.Do("tap Edit"));
                phone.Do("back");

                phone.Do("tap Download PDF");
                // The exported file is found by the VIEW intent in the log and read as ISO-8859-1,
                // so that PDF operators like "(Yoga) Tj" can be matched.
                var pdf = Regex.Match(phone.Log, @"VIEW file://(\S+/cysarex_Exercise_Log\.pdf) type=application/pdf").Groups[1].Value;
                var text = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(pdf));
                Assert.Contains("(Exercise Log) Tj", text);
                Assert.Contains("(Yoga) Tj", text);
                Assert.Contains("(45 mins) Tj", text);

                // Delete All leaves only the header row.
                Assert.Equal("\"Date\" | \"Activity\" | \"Duration\"", Log(phone.Do("tap Delete All", "tap Yes")));
            }
        }

        [Fact]
        public void FavoriteNamesAreBoldAndNamesOutOfTheRunningStruckOut()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                Assert.Contains("#emptyState_txt \"Use this tool to keep track of favorite potential names for your baby.\"", Open(phone, "Favorite Names for Baby"));
                phone.Do("tap Add Favorite Baby Name", "tap Add Name", "tap Girl", "tap Is this a favorite name?");
                Assert.Contains("Button \"Save\" (disabled)", phone.Do("tap Save"));
                phone.Do("type editText:1 Emma", "tap Save", "tap Add Name", "type editText:1 Liam", "tap Boy", "tap Is the name still in the running?", "tap Save");
                var screen = phone.Do("tap Add Name", "type editText:1 Noah", "tap Save");

                // A favorite shows in bold, and Liam, whose still-in-the-running option was
                // tapped, is struck out; Noah, with no gender tapped, has an empty gender cell.
                Assert.Equal("\"Name\" | \"Gender\" | \"Emma\" (bold) | \"Girl\" (bold) | \"Liam\" (struck) | \"Boy\" (struck) | \"Noah\" | \"\"", Log(screen));
            }
        }

        [Fact]
        public void ImportantPhoneNumbersStartWithTheDefaultsAndShowNumbersFormatted()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                // Three default numbers are listed before the user adds any.
                Assert.Equal("\"Title\" | \"Name\" | \"Phone Number\" | \"Your Doctor\" | \"\" | \"\" | \"Pediatrician\" | \"\" | \"\" | \"Poison Control\" | \"\" | \"1-800-222-1222\"",
                    Log(Open(phone, "Important Phone Numbers")));
                phone.Do("tap Add Important Phone Number", "type editText:1 Hospital");
                Assert.Contains("Button \"Save\" (disabled)", phone.Do("tap Save"));
                // The number, editText:3, is required, and its ten digits are shown hyphenated.
                var screen = phone.Do("type editText:3 2255551234", "tap Save");
                Assert.EndsWith("\"Hospital\" | \"\" | \"225-555-1234\"", Log(screen));
                Assert.Contains("WebView \"Phone Number 225-555-1234\"", phone.Do("tap Hospital"));
            }
        }

        [Fact]
        public void WeightChangesAreCountedFromTheLogDatedBefore()
        {
            using (var app = new TestApp())
            {
                // The logs are saved out of date order: Oct 140, Nov 148, Dec 150 and Jan 2027
                // 147.5.
                foreach (var (month, amount) in new[] { (12, 150m), (10, 140m), (11, 148m), (1, 147.5m) })
                    app.Mediator.Execute(new SaveWeightLogCommand(new WeightLog { DateRecorded = new DateTime(month == 1 ? 2027 : 2026, month, 1), Amount = amount }));

                var changes = new WeightLogConfiguration().Columns.Single(x => x.Header == "Change").CellFn;
                // The query returns the logs by date, and each change is taken from the log dated
                // before: 0, 148 − 140 = +8, 150 − 148 = +2, 147.5 − 150 = −2.5.
                Assert.Equal(new[] { "0 lbs", "+8 lbs", "+2 lbs", "-2.5 lbs" }, app.Mediator.Request(new GetItemsQuery<WeightLog>()).Select(changes));

                var service = app.Container.GetInstance<WeightTrackerService>();
                // Before LoadWeightLogs the service has no logs, so the status is "N/A".
                Assert.Equal("N/A", service.GetStatusLabel());
                service.LoadWeightLogs();
                // Last is the newest log (147.5), the status is 147.5 − 140 = +7.5 measured from
                // the earliest, and the pre-pregnancy weight is that earliest log (140).
                Assert.Equal(new[] { "147.5 lbs", "+7.5 lbs", "140 lbs" }, new[] { service.GetLastLabel(), service.GetStatusLabel(), service.GetPrePregnancyWeightLabel() });
            }
        }

        /// <summary>
        /// Returns whether the handler is valid for a new item, then again after each "field=value"
        /// answer in turn; the value is the text after the first "=" and before any second one.
        /// </summary>
        static bool[] Validity<T>(TestApp app, params string[] answers) where T : class, IIdentifiable, new()
        {
            var handler = app.Container.GetInstance<IToolModalHandler<T>>();
            handler.SetModalItem(new T());
            return new[] { handler.IsValid() }.Concat(answers.Select(x =>
            {
                handler.ValueChanged(x.Split('=')[0], x.Split('=')[1]);
                return handler.IsValid();
            })).ToArray();
        }

        [Fact]
        public void ModalsAreValidOnlyWithTheirRequiredFields()
        {
            using (var app = new TestApp())
            {
                // A vaccine needs both the vaccine name and the family member.
                Assert.Equal(new[] { false, false, true }, Validity<Vaccine>(app, "Vaccine=Tdap", "Family Member=Dad"));
                // A weight of 0 is not valid; 0.5 is.
                Assert.Equal(new[] { false, false, true }, Validity<WeightLog>(app, "Weight (lbs)=0", "Weight (lbs)=0.5"));
                // An exercise entry is valid once it has an activity, and a date of
                // DateTime.MinValue makes it invalid again.
                Assert.Equal(new[] { false, true, false }, Validity<ExerciseSession>(app, "Activity=Yoga", "Date=" + DateTime.MinValue.Ticks));
                // A phone entry needs its number; clearing the number makes it invalid again.
                Assert.Equal(new[] { false, true, false }, Validity<PhoneNumber>(app, "Phone Number=911", "Phone Number="));
            }
        }

        [Fact]
        public void PhoneNumbersOfTenDigitsAreHyphenated()
        {
            // Only a plain ten-digit number is split 3-3-4; the other inputs, "911" and the empty
            // string among them, come back unchanged.
            Assert.Equal(new[] { "225-555-1234", "1-800-222-1222", "911", "" },
                new[] { "2255551234", "1-800-222-1222", "911", "" }.Select(x => x.FormatPhoneNumber()));
        }

        [Fact]
        public void LogExportHasAHeaderRowThenOneRowPerEntry()
        {
            var configuration = new VaccineLogConfiguration();
            var section = configuration.ConvertToExportSection(new[]
            {
                new Vaccine { Name = "Dad", VaccineName = "Tdap", Date = new DateTime(2026, 11, 20, 12, 0, 0, DateTimeKind.Local) },
                new Vaccine { Name = "Mom", VaccineName = "Flu" }
            });

            Assert.Equal("Family Vaccines", section.Title);
            // The first row holds the headers, then one row follows per entry in the order given;
            // the date is written MM/dd/yyyy, and a missing date gives an empty cell.
            Assert.Equal(new[] { "Family Member|Vaccine|Date", "Dad|Tdap|11/20/2026", "Mom|Flu|" }, section.Table.Rows.Select(x => string.Join("|", x.Cells)));
            // With no entries the table still holds its header row.
            Assert.Single(configuration.ConvertToExportSection(new Vaccine[0]).Table.Rows);
        }
    }
}

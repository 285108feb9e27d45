/*
 * Checks the settings screens: the stored answers they show and save when the user leaves, the
 * weekly notification schedule, the pregnancy and baby details, reset, and PDF export. Stored
 * helps with the form responses and Add with tool entries; both go through the app's IMediator.
 * Notifications are read from AndroidHost.Notifications, keyed by pregnancy week. Every test
 * onboards with a due date 105 days ahead, which is 175 days or 25 weeks into a 280-day pregnancy,
 * so the weeks still to come run from 26 to 41.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Android.Runtime;
using Envoc.Core.Common.Mediator;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.FavoriteNames;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Lifestyle;

namespace CysarexPregnancy.Tests
{
    public class SettingsTests
    {
        // 25 weeks pregnant today
        static readonly DateTime DueDate = DateTime.Today.AddDays(105);

        /// <summary>
        /// Reads the stored form response for the key through the mediator.
        /// </summary>
        static string Stored(string key) => App.Resolve<IMediator>().Request(new GetFormResponseQuery(key));

        /// <summary>
        /// Saves any identifiable tool item, such as a favorite name or lifestyle change, straight
        /// to storage without going through the screens.
        /// </summary>
        static void Add<T>(T item) where T : class, Envoc.Core.Common.Data.IIdentifiable, new()
            => App.Resolve<IMediator>().Execute(new SaveItemCommand<T>(item));

        /// <summary>
        /// Adds one entry to each of two tools; the reset test and the export test both use it.
        /// </summary>
        static void AddEntries()
        {
            Add(new FavoriteName { Name = "Olivia", Type = "Girl" });
            Add(new LifestyleChange { Date = DateTime.Today, Title = "Walk daily" });
        }

        [Fact]
        public void AppSettingsShowTheStoredAnswersAndSaveThemWhenLeaving()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                var screen = phone.Do("tap settingsImg", "tap appSettings");
                Assert.Contains("#firstName \"Ann\"", screen);
                Assert.Contains("#lastName \"Lee\"", screen);
                Assert.Contains("#weeklyUpdates \"Weekly updates\" [x]", screen);

                // Changes are written only when the screen is left, so back is what triggers the
                // save.
                phone.Do("type firstName Anna", "type email ann@example.org", "back");
                Assert.Equal("Anna", Stored("user-first-name"));

                screen = phone.Do("tap appSettings");
                Assert.Contains("#firstName \"Anna\"", screen);
                Assert.Contains("#email \"ann@example.org\"", screen);
            }
        }

        [Fact]
        public void WeeklyUpdatesSwitchCancelsAndSchedulesTheNotifications()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                // Turning weekly updates off and leaving removes every scheduled notification and
                // stores "false".
                phone.Do("tap settingsImg", "tap appSettings", "tap weeklyUpdates", "back");
                Assert.Empty(AndroidHost.Notifications);
                Assert.Equal("false", Stored("weekly-notifications"));
                Assert.Contains("#weeklyUpdates \"Weekly updates\" [ ]", phone.Do("tap appSettings"));

                phone.Do("tap weeklyUpdates", "back");
                // Turning the switch back on schedules one notification per remaining week:
                // Range(26, 16) is weeks 26 through 41.
                Assert.Equal(Enumerable.Range(26, 16), AndroidHost.Notifications.Keys);
                Assert.Equal("true", Stored("weekly-notifications"));
            }
        }

        [Fact]
        public void PregnancyAndBabyChangesReachTheUserTheWeekViewAndTheNotifications()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                var screen = phone.Do("tap settingsImg", "tap pregnancyAndBaby");
                Assert.Contains($"#pregnancyAndBabyDueDate \"{DueDate.ToShortDateString()}\"", screen);
                Assert.Contains("#oneBabyBtn \"1\" (selected)", screen);

                var dueDate = DateTime.Today.AddDays(45);
                // Choosing two babies shows a second name and gender pair. Changing the due date
                // to 45 days ahead makes it 235 days, or 33 weeks 4 days, into the pregnancy.
                phone.Do("tap twoBabyBtn", "type babyNameEditText Mia", "tap radio_girl", "type babyNameEditText2 Max", "tap radio_boy2",
                    "tap pregnancyAndBabyDueDate", $"date {dueDate:yyyy-MM-dd}", "back");
                Assert.Equal(dueDate, App.User.DueDate);
                Assert.Equal(2, App.User.NumberOfBabies);
                // BabyGender holds the first baby's choice.
                Assert.Equal("Girl", App.User.BabyGender);
                // The new schedule starts after week 33 and runs to week 41: Range(34, 8).
                Assert.Equal(Enumerable.Range(34, 8), AndroidHost.Notifications.Keys);

                screen = phone.Do("tap pregnancyAndBaby");
                Assert.Contains("#babyNameEditText2 \"Max\"", screen);
                Assert.Contains("#radio_boy2 \"Boy\" [x]", screen);

                // Marking the baby as delivered clears every notification, and the main screen
                // then shows the after-baby page.
                phone.Do("tap deliveredSwitch", "back");
                Assert.True(App.User.HasDelivered);
                Assert.Empty(AndroidHost.Notifications);
                Assert.Contains("#lblTitle \"Baby is Born!\"", phone.Do("back"));
            }
        }

        [Fact]
        public void ResetClearsWhatWasEnteredAndStartsAgainAtOnboarding()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                AddEntries();
                // An empty file in a folder under the documents directory lets the test check that
                // reset removes saved files too.
                var album = Directory.CreateDirectory(Path.Combine(App.DocumentsDirectory, "album")).FullName;
                File.WriteAllText(Path.Combine(album, "photo.jpg"), "");
                var db = App.Resolve<IDbContext>();

                // Answering no leaves both the entries and the stored answers in place.
                phone.Do("tap settingsImg", "tap resetApp", "tap noButton");
                Assert.Single(db.Set<LifestyleChange>());
                Assert.Equal("Ann", Stored("user-first-name"));

                Assert.StartsWith("== OnboardingActivity", phone.Do("tap resetApp", "tap yesButton"));
                Assert.Empty(db.Set<FavoriteName>());
                Assert.Empty(db.Set<LifestyleChange>());
                Assert.Equal("", Stored("user-first-name"));
                // At least one default form response survives the reset while the user's answers
                // are emptied.
                Assert.Contains(db.Set<FormResponse>(), x => x.IsDefault);
                Assert.False(Directory.Exists(album));
                Assert.Null(App.User.DueDate);
                Assert.Empty(AndroidHost.Notifications);
            }
        }

        [Fact]
        public void ExportOfAllToolsHoldsASectionPerToolWithEntries()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                AddEntries();
                var screen = phone.Do("tap settingsImg", "tap exportDataToPDF");
                Assert.DoesNotContain("ProgressDialog", screen);

                // The PDF path is taken from the intent line in the log. ISO-8859-1 maps each byte
                // to one character, so the PDF text operators can be matched as plain text.
                var pdf = File.ReadAllText(Regex.Match(phone.Log, @"\[intent\] .*file://(\S+\.pdf)").Groups[1].Value, Encoding.GetEncoding("iso-8859-1"));
                // Collects the string shown by each Tj operator, in order.
                var lines = Regex.Matches(pdf, @"\((.*)\) Tj").Cast<Match>().Select(x => x.Groups[1].Value).ToList();
                // The four strings after the Favorite Names heading are the table header followed
                // by the single saved row.
                Assert.Equal(new[] { "Name", "Gender", "Olivia", "Girl" }, lines.SkipWhile(x => x != "Favorite Names for Baby").Skip(1).Take(4));
                Assert.Contains("Walk daily", lines.SkipWhile(x => x != "Healthy Lifestyle Changes"));
                Assert.Contains("Important Phone Numbers", lines);
                // A tool with no entries gets no section in the export.
                Assert.DoesNotContain("Exercise Log", lines);
            }
        }
    }
}

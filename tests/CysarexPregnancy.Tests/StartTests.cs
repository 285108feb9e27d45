/*
 * Drives the app through a simulated phone and through TestApp to check where the start goes, what
 * onboarding stores and how weeks follow from the due date. Each device test opens a Phone, reads
 * the screen text from phone.Log or from what phone.Do returns, and then opens a second Phone with
 * fresh: false over the same stored data, so the second block proves what the first one saved.
 * After the screens, the tests read App.User and mediator queries, which resolve against the app
 * the phone started. The last tests check UserInfo's date rules directly, with no device.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Runtime;
using AndroidDevice;
using Envoc.Core.Common.Mediator;
using Newtonsoft.Json.Linq;
using PortalApi;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core.Configuration;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;

namespace CysarexPregnancy.Tests
{
    public class StartTests
    {
        [Fact]
        public void FreshStartSyncsAndShowsOnboardingThenTheSameDataStartsOnTheMainScreen()
        {
            // The due date is 100 days ahead, so onboarding is finished with a valid date; the log
            // must still begin with the onboarding screen, which proves the first start showed it.
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(100)))
            {
                Assert.StartsWith("== OnboardingActivity", phone.Log);
                // The version in the served configuration JSON must equal what the device wrote to
                // CurrentVersion.txt, which shows the first start synced and stored the
                // configuration; the sections table must not be empty either.
                var served = JObject.Parse(File.ReadAllText(Path.Combine(PortalServer.DefaultDataDirectory, "configuration.json")));
                Assert.Equal((string)served["version"], File.ReadAllText(Path.Combine(Device.HomeDirectory, "CurrentVersion.txt")));
                Assert.NotEmpty(App.Resolve<IDbContext>().Set<Section>());
                Assert.StartsWith("== MainActivity", phone.Do("screen"));
            }

            // fresh: false keeps the device's stored data, so this start must skip onboarding and
            // open MainActivity directly.
            using (var phone = new Phone(fresh: false))
            {
                Assert.StartsWith("== MainActivity", phone.Log);
            }
        }

        [Fact]
        public void OnboardingWithoutADueDateCalculatesItStoresTheAnswersAndSchedulesTheWeeks()
        {
            // Example: the entered date is 30 days ago. Counted as a period start, the due date is
            // 30 + 280 = 250 days ahead; counted as conception, it is 30 + 266 = 236 days ahead.
            var conception = DateTime.Today.AddDays(-30);
            using (var phone = new Phone())
            {
                // Next is tapped before the last name is typed, so Last must find the refusal
                // logged for the disabled Next button.
                phone.Do("tap btn_next", "type name_first Ann", "tap radio_btn_no");
                Assert.Contains("! Button #btn_next \"Next\" (disabled) does not take the tap", Last(phone, "tap btn_next"));

                // Period is chosen but no date is entered yet, so Next still refuses the tap.
                phone.Do("type name_last Lee", "tap btn_next", "tap btn_period");
                Assert.Contains("does not take the tap", Last(phone, "tap btn_next"));
                // The calculation is shown first for a period date; tapping btn_conception must
                // recompute the same date with 266 days instead of 280.
                Assert.Contains(Said(conception.AddDays(280)), phone.Do("tap calculate_date", $"date {conception:yyyy-MM-dd}"));
                Assert.Contains(Said(conception.AddDays(266)), phone.Do("tap btn_conception"));

                // two chosen, then one baby, then multiple again: two still counts
                var screen = phone.Do("tap btn_next", "tap radio_btn_multiple_babies", "tap radio_btn_two", "tap radio_btn_single_baby", "tap radio_btn_multiple_babies", "tap btn_next");
                Assert.StartsWith("== MainActivity", screen);
                // Weekly notifications are keyed from weeks + 1 up to 41: Range(weeks + 1, 41 -
                // weeks) ends at 41. For example, weeks = 5 gives keys 6 to 41, which is 36
                // notifications.
                var weeks = App.User.Weeks;
                Assert.Equal(Enumerable.Range(weeks + 1, 41 - weeks), AndroidHost.Notifications.Keys);
                Assert.Equal($"You are {weeks + 1} weeks pregnant!", AndroidHost.Notifications[weeks + 1].Body);
            }

            using (var phone = new Phone(fresh: false))
            {
                Assert.StartsWith("== MainActivity", phone.Log);
                // After the restart, the conception-based due date and the last baby count chosen
                // (two, restored when multiple was picked again) are both read back from storage.
                Assert.Equal(conception.AddDays(266), App.User.DueDate);
                Assert.Equal(2, App.User.NumberOfBabies);
                Assert.True(App.User.WeeklyNotifications);
                var mediator = App.Resolve<IMediator>();
                // First and last names are stored as separate form responses under their own keys.
                Assert.Equal("Ann Lee", mediator.Request(new GetFormResponseQuery("user-first-name")) + " " + mediator.Request(new GetFormResponseQuery("user-last-name")));
            }
        }

        // The start routes by the user's own due date: a server default for it does not count.
        [Fact]
        public void OnlyTheUsersOwnDueDateCounts()
        {
            using (var app = new TestApp())
            {
                var dueDate = DateTime.Today.AddDays(10);
                // The stored value is the date's Ticks as a string; IsDefault marks it as a server
                // default, so ConfigureUserInfoCommand must leave DueDate null.
                app.Db.Save(new FormResponse { Key = "due-date", Value = dueDate.Ticks.ToString(), IsDefault = true });
                app.Mediator.Execute(new ConfigureUserInfoCommand());
                Assert.Null(App.User.DueDate);

                // Saved through SaveFormResponseCommand, the same value counts as the user's own,
                // and the next ConfigureUserInfoCommand picks it up.
                app.Mediator.Execute(new SaveFormResponseCommand("due-date", dueDate.Ticks.ToString()));
                app.Mediator.Execute(new ConfigureUserInfoCommand());
                Assert.Equal(dueDate, App.User.DueDate);
            }
        }

        // Weeks count from 280 days before the due date, held between 4 and 42; conception is 266 days before it.
        [Theory]
        [InlineData(270, 4)]
        [InlineData(0, 40)]
        [InlineData(-20, 42)]
        public void WeeksFollowTheDueDate(int daysToGo, int weeks)
        {
            // Worked cases: 270 days to go is 10 days in, which is one week, raised to 4; 0 days
            // to go is 280 days, 40 weeks; 20 days past is 300 days, more than 42 weeks, held at
            // 42.
            var user = new UserInfo { DueDate = DateTime.Today.AddDays(daysToGo) };
            Assert.Equal(weeks, user.Weeks);
            Assert.Equal(DateTime.Today.AddDays(daysToGo - 266), user.ConceptionDate);
        }

        /// <summary>
        /// Runs the command on the device directly and returns the log from that command's last
        /// echo on, so an earlier copy of the same command cannot match.
        /// </summary>
        private static string Last(Phone phone, string command)
        {
            phone.Device.Execute(command);
            return phone.Log.Substring(phone.Log.LastIndexOf("> " + command, StringComparison.Ordinal));
        }

        /// <summary>
        /// Uses the invariant culture so the month name is English whatever the machine's culture,
        /// matching the text the screen shows.
        /// </summary>
        private static string Said(DateTime dueDate) => $"Your Due Date is {dueDate.ToString("MMMM d, yyyy", CultureInfo.InvariantCulture)}!";
    }
}

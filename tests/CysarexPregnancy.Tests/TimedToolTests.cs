/*
 * Runs each timed tool on a simulated phone: it sends text commands with phone.Do, then checks the
 * view dump that comes back and the cells parsed out of the log table. Later tests build a TestApp
 * to check the services and log configurations that supply the labels, averages and warnings.
 * Twins onboards a user with two babies, and Save writes items through the app's mediator so they
 * appear in the history. Table, WarningCells and Pdf read the results back from the dump, the live
 * view tree and the exported PDF.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools.Logs;
using Android.Support.V4.App;
using Cysarex.Pregnancy.Shared.Extensions;

namespace CysarexPregnancy.Tests
{
    /// <summary>The timed tools on the device (one test per tool), then the rules they rest on.</summary>
    public class TimedToolTests
    {
        /// <summary>
        /// The due date is 20 days past, which by the start tests holds the pregnancy at 42 weeks.
        /// </summary>
        static readonly DateTime DueDate = DateTime.Today.AddDays(-20);

        [Fact]
        public void ContractionTimerRecordsContractionsWithTheirFrequency()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                var screen = phone.Do("tap tools", "tap Labor", "tap Contraction Timer", "tap askSiriButton");
                Assert.Contains("#averageTxt \"Duration: N/A • Frequency: N/A\"", screen);

                // A wait of 1500 ms lets the running timer pass one full second.
                Assert.Contains("#timerTxt \"00:01\"", phone.Do("tap startTimerBtn", "wait 1500"));
                screen = phone.Do("tap startTimerBtn");
                Assert.Contains("#averageTxt \"Duration: 1s • Frequency: N/A\"", screen);
                screen = phone.Do("tap startTimerBtn", "wait 1500", "tap startTimerBtn");
                // Frequency reads 1 or 2 seconds because it depends on how long the commands take
                // between the two starts.
                Assert.Matches("#averageTxt \"Duration: 1s • Frequency: [12]s\"", screen);
                // There are 4 headers plus two rows of 4 cells, so 12 cells. Cells 6 and 7 hold
                // the first row's duration and an empty frequency; cells 10 and 11 hold the second
                // row's.
                var table = Table(screen);
                Assert.Equal(new[] { "Date", "Start/End", "Duration", "Frequency" }, table.Take(4));
                Assert.Equal(12, table.Count);
                Assert.Equal(new[] { "1 second", "" }, table.Skip(6).Take(2));
                Assert.Equal("1 second", table[10]);
                Assert.Matches("^[12]s$", table[11]);

                // the second moved to yesterday leaves the last hour
                var yesterday = DateTime.Today.AddDays(-1);
                // Moving one contraction to midnight yesterday takes it out of the last hour, so
                // the averages fall back to one duration and no frequency.
                screen = phone.Do("tap 1 second", "tap details_edit_btn", "tap editText:1", $"date {yesterday:yyyy-MM-dd}", "time 0:00", "tap details_save_btn");
                Assert.Contains($"WebView \"Start {yesterday:d} ", screen);
                Assert.Contains("#averageTxt \"Duration: 1s • Frequency: N/A\"", phone.Do("back"));
                // After one row is deleted, 8 cells remain: 4 headers plus one row.
                Assert.Equal(8, Table(phone.Do("tap 1 second", "tap details_delete_btn", "tap Yes")).Count);

                Assert.Contains("TextView #modal_text \"Tool Help\"", phone.Do("tap toolIcon"));
                Assert.DoesNotContain("-- dialog", phone.Do("tap Done"));

                // a contraction timed for over an hour while away from the timer keeps its hour, and the log leaves with the timer
                phone.Do("tap startTimerBtn", "tap weekByWeek");
                Assert.Empty(((FragmentActivity)AndroidHost.TopActivity).SupportFragmentManager.Fragments.OfType<LogFragment<ContractionSession>>());
                // The running session's start is moved back 65 minutes; on return the timer must
                // show 65 minutes, and stopping it must save a 65-minute session.
                App.ContractionSession.Start = DateTime.UtcNow.AddMinutes(-65);
                Assert.Contains("#timerTxt \"65:0", phone.Do("tap tools", "tap Labor", "tap Contraction Timer"));
                phone.Do("tap startTimerBtn");
                // The session with the highest Id is the one just saved.
                var hour = App.Resolve<IAsyncMediator>().Request(new GetItemsQuery<ContractionSession>()).OrderBy(x => x.Id).Last();
                Assert.Equal(65, (int)(hour.End.Value - hour.Start).TotalMinutes);
            }
        }

        [Fact]
        public void KickCounterCountsKicksAndMarksSessionsWithTooFewKicks()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                var screen = phone.Do("tap tools", "tap Kick Counter", "tap askSiriButton", "tap timerBtn", "tap kick_btn", "tap kick_btn");
                Assert.Contains("#kickCnt \"2 Kicks\"", screen);
                Assert.Contains("#timerBtn \"Stop Timer\"", screen);
                // One more kick and then stopping the timer ends the session, so the counter shows
                // 0 again.
                screen = phone.Do("wait 1500", "tap kick_btn", "tap timerBtn");
                Assert.Contains("#kickCnt \"0 Kicks\"", screen);

                // two earlier half-hour sessions: one with too few kicks for its length, one with enough
                var start = DateTime.UtcNow.AddHours(-3);
                // Two half-hour sessions: the rule test below shows that 30 minutes with 1 kick
                // warns and that 5 kicks do not.
                Save(new KickCounterSession { Start = start, End = start.AddMinutes(30), KickCount = 1 });
                Save(new KickCounterSession { Start = start.AddHours(1), End = start.AddHours(1).AddMinutes(30), KickCount = 5 });

                var table = Table(phone.Do("tap History"));
                Assert.Equal(new[] { "Date/Time", "Duration", "Kicks" }, table.Take(3));
                // There are 3 headers and rows of 3 cells; indices 4 and 5, 7 and 8, and 10 and 11
                // are each row's duration and kicks. The dump shows newlines as a backslash and n,
                // while WarningCells reads real newlines.
                Assert.Equal(new[] { "30 minutes\\n0 second", "1", "30 minutes\\n0 second", "5", "1 second", "3" },
                    new[] { 4, 5, 7, 8, 10, 11 }.Select(i => table[i]));
                // The first warning-coloured text is skipped; the rest must be just the one-kick
                // row's duration and count.
                Assert.Equal(new[] { "30 minutes\n0 second", "1" }, WarningCells().Skip(1));

                // The row with 3 kicks is edited to 4, and the table keeps its 12 cells: 3 headers
                // plus 3 rows.
                Assert.Equal(12, Table(phone.Do("tap 3", "tap details_edit_btn", "type editText 4", "tap details_save_btn", "back")).Count);
                Assert.Contains("TextView \"4\"", phone.Do());
                // Delete all leaves only the 3 headers.
                Assert.Equal(3, Table(phone.Do("tap btnDeleteAll", "tap Yes")).Count);
            }
        }

        [Fact]
        public void FeedingLogRecordsBreastAndBottleFeedingsPerBaby()
        {
            using (var phone = Twins())
            {
                var screen = phone.Do("tap tools", "tap Baby", "tap Feeding Log", "tap askSiriButton");
                Assert.Contains("Button \"Baby 2\"", screen);
                Assert.Contains("#lastFed_txt \"Last fed: N/A\"", screen);

                Assert.Contains("#timer \"00:01\"", phone.Do("tap fragment_tool_feeding_left_button", "wait 1500"));
                // Switching to the right breast and then pausing must turn the pause button into
                // Resume.
                Assert.Contains("#fragment_tool_feeding_pause_button \"Resume\"", phone.Do("tap fragment_tool_feeding_right_button", "tap fragment_tool_feeding_pause_button"));
                screen = phone.Do("tap fragment_tool_feeding_pause_button", "tap fragment_tool_feeding_end_button");
                Assert.Contains("#modal_text \"Edit Feeding Log\"", screen);
                screen = phone.Do("tap Save");
                Assert.Contains("TopBarBarButton \"View History\" (selected)", screen);
                // The table has 10 cells: 5 headers and one row of 5. Skip(7) keeps the row's
                // amount, method and baby, the same columns that Cells takes with Skip(2).
                Assert.Equal(new[] { "Left: 0m\\nRight: 0m\\nTotal: 0m\\n", "Start: Left \\nEnd: Right \\n", "Baby 1" }, Table(screen).Skip(7));

                screen = phone.Do("tap Add Feeding Log", "tap Baby 2", "tap fragment_tool_feeding_other_button", "tap Bottle (Formula)", "type editText:3 4 oz", "tap Save");
                // History is per baby: after the Baby 2 bottle feeding is saved, Baby 1's table
                // still has one row.
                Assert.Equal(10, Table(screen).Count);
                Assert.Equal(new[] { "4 oz", "Bottle (Formula)", "Baby 2" }, Table(phone.Do("tap Baby 2")).Skip(7));
                Assert.Contains("#lastFed_txt \"Last fed: Bottle (Formula)\"", phone.Do("tap Add Feeding Log"));

                // the app paused during a feeding: the time before the pause counted once, the time after it counted too
                screen = phone.Do("tap fragment_tool_feeding_left_button", "wait 17000", "tap settingsImg", "back");
                Assert.Contains("#lastFed_txt \"Last fed: Left Breast\"", screen);
                Assert.DoesNotContain("Left: 1m", phone.Do("tap fragment_tool_feeding_end_button", "tap Save"));
                // Here the 31-second wait comes after the return from settings, and that time must
                // still count toward the feeding's minute.
                phone.Do("tap Add Feeding Log", "tap fragment_tool_feeding_left_button", "tap settingsImg", "back", "wait 31000");
                Assert.Contains("Left: 1m", phone.Do("tap fragment_tool_feeding_end_button", "tap Save"));

                // PDF text is drawn with the Tj operator on a parenthesized string, so the bottle
                // amount appears as "(4 oz) Tj" in the file.
                Assert.Contains("(4 oz) Tj", Pdf(phone, "tap View History", "tap btnDownloadPdf"));
            }
        }

        [Fact]
        public void BreastPumpingLogRecordsTimedAndMissedSessions()
        {
            using (var phone = Phone.Onboarded(DueDate))
            {
                var screen = phone.Do("tap tools", "tap Baby", "tap Breast Pumping Log", "tap askSiriButton");
                Assert.Contains("#pump_last_trackered \"N/A\"", screen);

                // The timer runs 1.5 seconds and then 1.1 seconds while paused; it must still read
                // one second, so paused time is not counted.
                Assert.Contains("#timer_txt \"00:01\"", phone.Do("tap timer_btn", "wait 1500", "tap timer_pause_btn", "wait 1100"));
                screen = phone.Do("tap timer_pause_btn", "tap timer_btn", "type editText:3 2", "type editText:4 3", "tap Save");
                Assert.Matches("#pump_last_trackered \"[0-9/]+ [0-9:]+ • 1s\"", screen);
                var label = Regex.Match(screen, "#pump_last_trackered (.*)").Groups[1].Value;

                // A missed session with an amount of 1.5 is added, and the last-session label must
                // not change.
                screen = phone.Do("tap pump_add_missed", "type editText:3 1.5", "tap Save");
                Assert.Contains("#pump_last_trackered " + label, screen);
                var table = Table(phone.Do("tap View History"));
                // The missed session shows a 30-minute duration and no second amount; the timed
                // session shows 1 second with amounts 2 and 3.
                Assert.Equal(new[] { "30 minutes\\n0 second", "1.5", "", "1 second", "2", "3" }, new[] { 7, 8, 9, 12, 13, 14 }.Select(i => table[i]));

                var pdf = Pdf(phone, "tap btnDownloadPdf");
                Assert.Contains("(Breast Pumping Log) Tj", pdf);
                Assert.Contains("(1.5) Tj", pdf);
                // After delete all, only the 5 header cells are left.
                Assert.Equal(5, Table(phone.Do("tap btnDeleteAll", "tap Yes")).Count);
                Assert.Contains("#pump_last_trackered \"N/A\"", phone.Do("tap Add Pumping Session"));

                // stopped while paused, the next session runs on when the screen comes back
                phone.Do("tap timer_btn", "tap timer_pause_btn", "tap timer_btn", "tap Save", "tap timer_btn", "tap weekByWeek");
                screen = phone.Do("tap tools", "tap Baby", "tap Breast Pumping Log", "wait 1100");
                Assert.Contains("#timer_pause_btn \"Pause\"", screen);
                Assert.DoesNotContain("#timer_txt \"00:00\"", screen);
            }
        }

        [Fact]
        public void DiaperLogCountsTodaysChangesPerBaby()
        {
            using (var phone = Twins())
            {
                // A change from yesterday is stored first so the test can check it stays out of
                // today's total.
                Save(new DiaperChange { Date = DateTime.UtcNow.AddDays(-1), Type = "Wet" });

                var screen = phone.Do("tap tools", "tap Baby", "tap Diaper Log");
                Assert.Contains("#totalAmount_txt \"Today's Total: 0\"", screen);
                screen = phone.Do("tap wet_btn", "tap wet_btn", "tap dirty_btn");
                Assert.Contains("#totalAmount_txt \"Today's Total: 3\"", screen);
                Assert.Contains("#thingAmount_txt \"Wet: 2 • Dirty: 1 • Both: 0\"", screen);
                screen = phone.Do("tap Baby 2", "tap both_btn");
                Assert.Contains("#totalAmount_txt \"Today's Total: 1\"", screen);
                Assert.Contains("#thingAmount_txt \"Wet: 0 • Dirty: 0 • Both: 1\"", screen);
                Assert.Contains("#thingAmount_txt \"Wet: 2 • Dirty: 1 • Both: 0\"", phone.Do("tap Baby 1"));

                var table = Table(phone.Do("tap View History"));
                // Baby 1's table has 4 columns, so the type sits at 6, 10, 14 and 18; yesterday's
                // change is listed too, giving 4 headers plus 4 rows, 20 cells.
                Assert.Equal(new[] { "Wet", "Wet", "Wet", "Dirty" }, new[] { 6, 10, 14, 18 }.Select(i => table[i]));
                Assert.Equal(new[] { "Both", "Baby 2" }, Table(phone.Do("tap Baby 2")).Skip(6));

                screen = phone.Do("tap Both", "tap details_edit_btn", "tap Dirty", "tap details_save_btn");
                Assert.Contains("WebView \"Type Dirty\"", screen);
                screen = phone.Do("back");
                // After returning from the edited details, exactly one table must be on screen.
                Assert.Single(Regex.Matches(screen, "TableLayout").Cast<Match>());
                Assert.Equal(new[] { "Dirty", "Baby 2" }, Table(screen).Skip(6));
                // Delete all clears only Baby 2's rows, leaving its 4 headers, while Baby 1 keeps
                // all 20 cells.
                Assert.Equal(4, Table(phone.Do("tap btnDeleteAll", "tap Yes")).Count);
                Assert.Equal(20, Table(phone.Do("tap Baby 1")).Count);
            }
        }

        [Fact]
        public void ContractionFrequencyAndLastHourAverages()
        {
            using (var app = new TestApp())
            {
                var service = app.Container.GetInstance<ContractionTimerService>();
                Assert.Null(service.GetCurrentSession());
                Assert.Equal("Duration: N/A • Frequency: N/A", service.GetStatusLabel());

                var now = DateTime.UtcNow;
                // The sessions started 120, 10 and 4 minutes ago. The middle one has no frequency,
                // and every one has an End, so none of them is current.
                foreach (var (minutesAgo, seconds, frequency) in new[] { (120, 10, 1), (10, 40, 0), (4, 60, 6) })
                {
                    var start = now.AddMinutes(-minutesAgo);
                    app.Db.Save(new ContractionSession { Start = start, End = start.AddSeconds(seconds), Frequency = frequency == 0 ? (TimeSpan?)null : TimeSpan.FromMinutes(frequency) });
                }

                Assert.Null(service.GetCurrentSession());
                // The new session's frequency is the time since the latest start, which is 4
                // minutes plus the few moments the test takes.
                var next = service.CreateSession();
                Assert.InRange(next.Frequency.Value, TimeSpan.FromMinutes(4), TimeSpan.FromMinutes(4.1));
                // the last hour only: durations 40s and 60s, frequencies 6m and the new one's 4m
                Assert.Equal("Duration: 50s • Frequency: 5m 0s", service.GetStatusLabel());
            }
        }

        [Fact]
        public void KickSessionWarnsWhenTooFewKicksForItsLength()
        {
            // Worked cases: an ended session of 12 minutes with no kicks does not warn, but one of
            // 13 minutes does; at 30 minutes, 1 kick warns and 2 or more do not; a session with no
            // End never warns.
            var rule = new KickCounterLogConfiguration().RowHasWarningWhen;
            var start = new DateTime(2027, 1, 1, 8, 0, 0, DateTimeKind.Utc);
            bool Warns(int minutes, int kicks, bool ended = true) =>
                rule(new KickCounterSession { Start = start, End = ended ? start.AddMinutes(minutes) : (DateTime?)null, KickCount = kicks });

            Assert.False(Warns(12, 0));
            Assert.False(Warns(30, 0, false));
            Assert.True(Warns(13, 0));
            Assert.True(Warns(30, 1));
            Assert.False(Warns(30, 2));
            Assert.False(Warns(30, 10));
        }

        [Fact]
        public void FeedingAmountAndMethodTexts()
        {
            using (var app = new TestApp())
            {
                var columns = app.Container.GetInstance<FeedingLogConfiguration>().Columns;
                // The first two columns are skipped; the rest give the amount, the method and the
                // baby, and the baby is Baby 1 when none is set.
                string[] Cells(FeedingSession session) => columns.Select(x => x.CellFn(session)).Skip(2).ToArray();

                Assert.Equal(new[] { "Left: 7m\nRight: 5m\nTotal: 12m\n", "Start: Left \nEnd: Right \n", "Baby 1" },
                    Cells(new FeedingSession { FirstSource = "Left Breast", LastSource = "Right Breast", MinutesLeftBreast = 7, MinutesRightBreast = 5 }));
                Assert.Equal(new[] { "4 oz", "Bottle (Formula)", "Baby 1" },
                    Cells(new FeedingSession { IsBottleSession = true, FirstSource = "Bottle (Formula)", AmountBottle = "4 oz" }));
            }
        }

        [Fact]
        public void PumpingStatusLabelShowsTheLatestFinishedSession()
        {
            using (var app = new TestApp())
            {
                var now = DateTime.UtcNow;
                // The latest finished session by start is the one from 3 hours ago, lasting 20
                // minutes. The one from 5 hours ago is older, and the one from 1 hour ago has no
                // End, so the label ignores it.
                app.Db.Save(new PumpTrackerSession { Start = now.AddHours(-3), End = now.AddHours(-3).AddMinutes(20) });
                app.Db.Save(new PumpTrackerSession { Start = now.AddHours(-5), End = now.AddHours(-5).AddMinutes(30) });
                app.Db.Save(new PumpTrackerSession { Start = now.AddHours(-1) });

                var start = now.AddHours(-3);
                Assert.Equal($"{start.ToLocalDateString()} {start.ToLocalTimeString()} • 20m 0s", app.Mediator.Request(new Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker.GetStatusLabelQuery()));
            }
        }

        static Phone Twins()
        {
            var phone = new Phone();
            // Onboards with a due date picked directly and two babies chosen, so the tools show a
            // button per baby.
            phone.Do("tap btn_next", "type name_first Ann", "type name_last Lee", "tap radio_btn_yes", "tap choose_date",
                $"date {DueDate:yyyy-MM-dd}", "tap btn_next", "tap radio_btn_multiple_babies", "tap radio_btn_two", "tap btn_next");
            return phone;
        }

        /// <summary>
        /// Saves through the mediator of the app the phone started, so items show in that phone's
        /// screens.
        /// </summary>
        static void Save<T>(T item) where T : class, Envoc.Core.Common.Data.IIdentifiable, new() =>
            App.Resolve<IAsyncMediator>().Execute(new SaveItemCommand<T>(item));

        /// <summary>The texts of the log table's cells on the screen, headers first.</summary>
        static List<string> Table(string screen)
        {
            // The lines from the table's header onward are taken, and the header line's indent is
            // measured. If no table is on screen, the list is empty and the result is empty. Each
            // deeper-indented line gives its TextView text, or an empty string when the line has
            // none.
            var lines = screen.Split('\n').SkipWhile(l => !l.Contains("TableLayout #tableLayout")).ToList();
            var indent = lines.Count == 0 ? 0 : lines[0].Length - lines[0].TrimStart().Length;
            return lines.Skip(1).TakeWhile(l => l.Length - l.TrimStart().Length > indent)
                .Select(l => Regex.Match(l, "TextView \"(.*)\"").Groups[1].Value).ToList();
        }

        /// <summary>The texts of the log cells shown in the warning colour.</summary>
        static IEnumerable<string> WarningCells()
        {
            // Walks the view tree depth-first, each parent before its children.
            IEnumerable<View> All(View view) => new[] { view }.Concat(view is ViewGroup group
                ? Enumerable.Range(0, group.ChildCount).SelectMany(i => All(group.GetChildAt(i))) : new View[0]);
            // The colour constant is wider than int, so it is cast with unchecked to compare with
            // CurrentTextColor.
            return All(AndroidHost.TopActivity.Window.DecorView).OfType<TextView>()
                .Where(x => x.CurrentTextColor == unchecked((int)0xFFFF2B45)).Select(x => x.Text);
        }

        /// <summary>The text of the PDF the last intent the commands start opens.</summary>
        static string Pdf(Phone phone, params string[] commands)
        {
            phone.Do(commands);
            var path = Regex.Matches(phone.Log, @"file://(\S+\.pdf)").Cast<Match>().Last().Groups[1].Value;
            // ISO-8859-1 maps each byte to one character, so the binary PDF reads as a string
            // without decoding errors and its text operators can be searched.
            return Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(path));
        }
    }
}

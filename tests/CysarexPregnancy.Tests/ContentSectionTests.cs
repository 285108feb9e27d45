/*
 * End-to-end tests that drive the Android app through Phone. Do runs scripted steps such as "tap",
 * "type", "date", "time", "js", "back" and "wait" and returns text that the tests search as a dump
 * of the screen, while Log collects the intents and file URLs the app sends out. Each test starts
 * from Phone.Onboarded with a due date 100 days away; the first test then opens a second Phone
 * with fresh: false to check that answers survive a restart. Stored answers are read through the
 * static App.Resolve, and PdfText finds an exported PDF in the log and returns its raw text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Envoc.Core.Common.PubSub;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace CysarexPregnancy.Tests
{
    public class ContentSectionTests
    {
        [Fact]
        public void AnAnswerOfEachInputKindIsStoredAndShownAgainAfterARestart()
        {
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(100)))
            {
                phone.Do("tap laborBirth", "tap Labor Preferences", "tap btnEdit");
                phone.Do("tap I would like to move", "tap Natural", "type editText Partner Sam", "tap Dim the lights");
                phone.Do("tap educationResources", "tap My Pregnancy Profile", "tap btnEdit", "tap Two");
                // Choosing "Two" in the profile sets NumberOfBabies to 2, which gives the Baby
                // Journal a second set of baby fields labelled "(2)".
                Assert.Equal(2, App.User.NumberOfBabies);

                var journal = phone.Do("tap afterBaby", "tap Baby Journal", "tap btnEdit");
                Assert.Contains("TextView #label \"Baby's Gender (2)\"", journal);
                // editText:2 and editText:3 pick edit texts on the screen by index; the second
                // baby's answers are stored under keys ending in "[1]", as the next assertion
                // reads them.
                phone.Do("type editText:2 Leo", "tap Girl", "tap editText:3", "date 2027-04-30", "time 14:30");
                Assert.Equal(new[] { "Leo", "Girl" }, new[] { "baby-name[1]", "baby-gender[1]" }.Select(Answer));
            }

            // fresh: false keeps the data the first phone stored, so everything below is read back
            // after a restart.
            using (var phone = new Phone(fresh: false))
            {
                var preferences = phone.Do("wait 500", "tap laborBirth", "tap Labor Preferences");
                // The read-only view shows each answer after its label, with a ticked option as
                // "Yes".
                foreach (var line in new[] { "I would like to move around during labor Yes", "Pain relief Natural", "Who will be with you? Partner Sam", "Dim the lights Yes" })
                    Assert.Contains($"WebView \"{line}\"", preferences);

                // the read-only view and its PDF hold the second baby's answers and the birth time that was picked
                var readOnly = phone.Do("tap afterBaby", "tap Baby Journal");
                foreach (var line in new[] { "Baby's Name (2) Leo", "Baby's Gender (2) Girl", "Birth Date and Time 04/30/2027 14:30" })
                    Assert.Contains($"WebView \"{line}\"", readOnly);
                phone.Do("tap btnExport");
                // In a PDF, text is drawn by operators such as "(Leo) Tj", so the answers are
                // searched for in that form.
                var pdf = PdfText(phone, "baby-journal.pdf");
                Assert.Contains("(Leo) Tj", pdf);
                Assert.Contains("(04/30/2027 14:30) Tj", pdf);

                var journal = phone.Do("tap btnEdit");
                // The edit form shows the stored date and time as "04/30/2027, 2:30 PM", while the
                // read-only view and the PDF use "04/30/2027 14:30".
                foreach (var line in new[] { "EditText #editText \"Leo\"", "Button \"Girl\" (selected)", "EditText #editText \"04/30/2027, 2:30 PM\"" })
                    Assert.Contains(line, journal);

                // The map section shows its image, and the link on the Healthy Eating page opens
                // the Weight Tracker tool.
                Assert.Contains("ImageView #imgMap", phone.Do("tap educationResources", "tap Hospital Map"));
                Assert.Contains("TextView #toolbar_title \"Weight Tracker\"", phone.Do("tap educationResources", "tap Healthy Eating", "tap Track your weight"));
            }
        }

        [Fact]
        public void AnHtmlPageShowsStoredAnswersAndActsOnItsMessages()
        {
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(100)))
            {
                var saved = new List<string>();
                // Subscribes through the app's messenger, so the data of a "save" action from the
                // page can be checked.
                App.Resolve<IMessenger>().Subscribe<HtmlSaveMessage>(this, x => saved.Add(x.Data));
                // The profile page shows "Hello Ann!", an answer filled into the page's markup.
                Assert.Contains("WebView \"Hello Ann!", phone.Do("tap educationResources", "tap My Pregnancy Profile"));

                // Each "js" step sends the page a JSON message with action and data: "phone" gives
                // a DIAL intent, "email" an intent with EXTRA_EMAIL, and "save" an
                // HtmlSaveMessage.
                phone.Do("tap educationResources", "tap Hospital Map", "js {\"action\":\"phone\",\"data\":\"555-0100\"}",
                    "js {\"action\":\"email\",\"data\":\"nurses@example.org\"}", "js {\"action\":\"save\",\"data\":\"note\"}");
                Assert.Contains("[intent] android.intent.action.DIAL tel:555-0100", phone.Log);
                Assert.Contains("android.intent.extra.EMAIL=[nurses@example.org]", phone.Log);
                Assert.Equal(new[] { "note" }, saved);

                // For "navigate" the data is a section key; Labor Preferences opens, and Pain
                // relief shows "Undecided" because this test has answered nothing.
                var section = phone.Do("js {\"action\":\"navigate\",\"data\":\"labor-preferences\"}");
                Assert.Contains("TextView #toolbar_title \"Labor Preferences\"", section);
                Assert.Contains("WebView \"Pain relief Undecided\"", section);
            }
        }

        [Fact]
        public void AnExportedSectionIsAPdfHoldingItsAnswers()
        {
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(100)))
            {
                var edit = phone.Do("tap laborBirth", "tap Labor Preferences", "tap btnEdit", "type editText Partner Sam", "tap Epidural");
                // In edit mode the read-only WebView and the export button are absent.
                Assert.DoesNotContain("WebView \"Pain relief", edit);
                Assert.DoesNotContain("btnExport", edit);

                // Reopening the section shows the saved answer, and the export is run from that
                // read-only view.
                Assert.Contains("WebView \"Pain relief Epidural\"", phone.Do("tap laborBirth", "tap Labor Preferences", "tap btnExport"));
                var preferences = PdfText(phone, "labor-preferences.pdf");
                Assert.Contains("(Partner Sam) Tj", preferences);
                Assert.Contains("(Epidural) Tj", preferences);

                // none of the user's answers: the instructions' titles and the server's default answer
                phone.Do("tap laborBirth", "tap Labor Instructions", "tap btnExport");
                var instructions = PdfText(phone, "dr-instructions-for-labor.pdf");
                Assert.Contains("(When to call) Tj", instructions);
                Assert.Contains("(Contractions 5 minutes apart for 1 hour) Tj", instructions);
            }
        }

        [Fact]
        public void APrenatalVisitWorksheetKeepsItsFieldsAndQuestions()
        {
            var due = DateTime.Today.AddDays(100);
            using (var phone = Phone.Onboarded(due))
            {
                // The visit date is set 10 days before today, and the " lbs" typed with the weight
                // is not kept as part of its value.
                phone.Do("tap tools", "tap Prenatal Visits", "tap My First Prenatal Visit", "tap dateValue", $"date {DateTime.Today.AddDays(-10):yyyy-MM-dd}",
                    "type myWeightValue 150.5 lbs", "type bloodPressureValue 120/80", "type visitorsValue Sam",
                    "tap addQuestionButton", "type editText Is coffee ok?", "tap Save");
                // back from the settings the question is listed once, and its answer is kept
                Assert.Single(Regex.Matches(phone.Do("tap settingsImg", "back"), "#lblQuestion"));
                phone.Do("type txtAnswer One cup a day", "back");

                var visit = phone.Do("tap My First Prenatal Visit");
                // 24 is the pregnancy week on the visit date: 280 − 100 − 10 = 170 days, which is
                // 24 full weeks.
                foreach (var line in new[] { $"#dateValue \"{DateTime.Today.AddDays(-10):MM/dd/yyyy}\"", "#weeksPregnantValue \"24\"", "#myWeightValue \"150.5\"",
                    $"#dueDateValue \"{due:MM/dd/yyyy}\"", "#bloodPressureValue \"120/80\"", "#visitorsValue \"Sam\"", "#lblQuestion \"Is coffee ok?\"", "#txtAnswer \"One cup a day\"" })
                    Assert.Contains(line, visit);
                var mediator = App.Resolve<IAsyncMediator>();
                // The worksheet's weight is also stored as one WeightLog of 150.5.
                Assert.Equal(150.5m, Assert.Single(mediator.Request(new GetItemsQuery<WeightLog>())).Amount);

                // Deleting the question removes it both from the visit and from the stored
                // question answers.
                phone.Do("tap lblDeleteIcon", "tap Delete", "back");
                Assert.DoesNotContain("Is coffee ok?", phone.Do("tap My First Prenatal Visit"));
                Assert.Empty(mediator.Request(new GetAllQuestionAnswerQuery()));

                // Answers typed on the worksheets of other weeks are exported together into
                // prenatal-visits.pdf.
                phone.Do("back", "tap Weeks 8-11", "type labResultsValue Normal", "back", "tap Weeks 12-15", "type testsValue NIPT", "back", "tap btnExport");
                var pdf = PdfText(phone, "prenatal-visits.pdf");
                foreach (var answer in new[] { $"({DateTime.Today.AddDays(-10):MM/dd/yyyy}) Tj", "(Normal) Tj", "(NIPT) Tj" })
                    Assert.Contains(answer, pdf);
            }
        }

        /// <summary>
        /// Reads a stored form answer by its key, for example "baby-name[1]", through the app's
        /// mediator.
        /// </summary>
        private static string Answer(string key) => App.Resolve<IAsyncMediator>().Request(new GetFormResponseQuery(key));

        private static string PdfText(Phone phone, string name)
        {
            var path = Regex.Match(phone.Log, @"file://(\S+/" + Regex.Escape(name) + ")").Groups[1].Value;
            // ISO-8859-1 maps each byte to one character, so a binary PDF reads without decoding
            // errors.
            return File.ReadAllText(path, Encoding.GetEncoding("iso-8859-1"));
        }
    }
}

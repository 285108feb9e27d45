/*
 * Drives the onboarded app through text commands and checks the returned screen dumps for the main
 * screen: the week-by-week view, the delivered state, the section tabs with their back navigation,
 * and the tool tiles. Each test starts from Phone.Onboarded with a due date set relative to today,
 * so the week shown depends only on that offset. Count and Title read the plain-text dump, where a
 * view appears as an id followed by its quoted text. Several assertions count to one to catch
 * content that is added again when a screen is rebuilt.
 */
using System;
using System.Text.RegularExpressions;
using Envoc.Core.Common.Mediator;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker;

namespace CysarexPregnancy.Tests
{
    public class MainScreenTests
    {
        /// <summary>
        /// Counts literal occurrences of text in the dump. Regex.Escape keeps quotes and
        /// parentheses in the search text from being read as pattern syntax.
        /// </summary>
        static int Count(string screen, string text) => Regex.Matches(screen, Regex.Escape(text)).Count;

        /// <summary>
        /// Captures the quoted text after #toolbar_title. A failed match leaves group 1 empty, so a
        /// screen with no toolbar title yields an empty string rather than an exception.
        /// </summary>
        static string Title(string screen) => Regex.Match(screen, "#toolbar_title \"([^\"]*)\"").Groups[1].Value;

        [Fact]
        public void WeekByWeekShowsTheWeekOfTheDueDateAndMovesThroughTheWeeks()
        {
            // 150 days pregnant: week 21
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(130)))
            {
                var screen = phone.Do("screen");
                Assert.Equal("Week by Week", Title(screen));
                Assert.Contains("#lblTitle \"Week 21\"", screen);
                // The two duration labels together cover the 40 weeks: 21 weeks 2 days plus 18
                // weeks 5 days is 39 weeks 7 days.
                Assert.Contains("#lblDuration \"You are 21 weeks and 2 days pregnant.\"", screen);
                Assert.Contains("#lblRemaining \"18 weeks and 5 days to go!\"", screen);
                Assert.Contains("#lblTrimester \"2nd Trimester\"", screen);
                Assert.Contains("img=sideview_weeks_21", screen);
                Assert.Contains("\"Your Baby in Week 21", screen);
                Assert.Contains("#lblTitle \"Prenatal Visit Worksheet for Weeks 20-23\"", screen);
                Assert.Contains("#btnSetGender \"Select Baby Gender\"", screen);

                // The DoesNotContain check on Week 21 shows that the next week's content replaces
                // the old content rather than being added beside it.
                screen = phone.Do("tap btnNextWeek");
                Assert.Contains("#lblTitle \"Week 22\"", screen);
                Assert.Contains("img=sideview_weeks_22", screen);
                Assert.Equal(1, Count(screen, "\"Your Body in Week 22"));
                Assert.DoesNotContain("Week 21", screen);

                // Do runs both taps before reading the screen, so two steps back from week 22 land
                // on week 20.
                screen = phone.Do("tap btnPreviousWeek", "tap btnPreviousWeek");
                Assert.Contains("#lblTitle \"Week 20\"", screen);
                Assert.Equal(1, Count(screen, "\"Your Baby in Week 20"));

                // The gender button opens another activity, and the dump starts with that
                // activity's header.
                Assert.StartsWith("== PregnancyAndBabyActivity", phone.Do("tap btnSetGender"));
            }
        }

        [Fact]
        public void DeliveredAtTheLastWeekStoresItAndShowsTheAfterBabyWeekOnce()
        {
            // 290 days pregnant: week 41, the last one
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(-10)))
            {
                var screen = phone.Do("screen");
                Assert.Contains("#lblTitle \"Week 41\"", screen);
                // At the last week only the backward arrow is offered.
                Assert.Contains("#btnPreviousWeek", screen);
                Assert.DoesNotContain("#btnNextWeek", screen);

                screen = phone.Do("tap I've Delivered");
                // Delivery is stored as the form response "yes" under user-delivered, read back
                // through the app's mediator.
                Assert.Equal("yes", App.Resolve<IMediator>().Request(new GetFormResponseQuery("user-delivered")));
                Assert.Contains("#lblTitle \"Baby is Born!\"", screen);
                Assert.Contains("#afterBabyPhoto", screen);
                Assert.Equal(1, Count(screen, "\"Welcome, Baby!"));
                Assert.DoesNotContain("I've Delivered", screen);
            }
        }

        [Fact]
        public void SectionTabsShowTheirTilesAndATileItsContentsBackReturnsWithItsTitle()
        {
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(130)))
            {
                // each tab's grid fills every time
                for (var i = 0; i < 3; i++)
                {
                    Assert.Contains("\"Healthy Eating\"", phone.Do("tap educationResources"));
                    Assert.Contains("\"Labor Preferences\"", phone.Do("tap laborBirth"));
                    Assert.Contains("\"Postpartum Care\"", phone.Do("tap afterBaby"));
                }

                var screen = phone.Do("tap educationResources", "tap Common Discomforts");
                Assert.Equal("Common Discomforts", Title(screen));
                Assert.Contains("\"Common Discomforts Many small aches are normal.", screen);

                screen = phone.Do("tap Morning Sickness");
                Assert.Equal("Morning Sickness", Title(screen));
                Assert.Contains("keep crackers by your bed", screen);

                // The js command sends a navigate message as if it came from the web content. It
                // pushes Healthy Eating onto the same stack, so two backs pass it and Morning
                // Sickness and return to Common Discomforts.
                screen = phone.Do("js {\"action\":\"navigate\",\"data\":\"healthy-eating\"}");
                Assert.Equal("Healthy Eating", Title(screen));
                Assert.Contains("whole grains", screen);

                screen = phone.Do("back", "back");
                Assert.Equal("Common Discomforts", Title(screen));
                // Each count of one shows that returning to the section does not fill its text and
                // item list a second time.
                Assert.Equal(1, Count(screen, "Many small aches are normal."));
                Assert.Equal(1, Count(screen, "\"Back Pain\""));

                screen = phone.Do("back");
                Assert.Equal("Education & Resources", Title(screen));
                Assert.Contains("#gridView items=7", screen);

                // Back from the root screen closes the app, and the device then reports that no
                // activity is open.
                Assert.Contains("(no activity: the app has closed)", phone.Do("back"));
            }
        }

        [Fact]
        public void ToolTilesOpenTheirToolOrItsEmptyState()
        {
            using (var phone = Phone.Onboarded(DateTime.Today.AddDays(130)))
            {
                var screen = phone.Do("tap tools", "tap Weight Tracker");
                // The expected message and button text come from the registered
                // IEmptyState<WeightLog>, so the test follows whatever text the app supplies.
                var emptyState = App.Resolve<IEmptyState<WeightLog>>();
                Assert.Equal("Weight Tracker", Title(screen));
                Assert.Contains($"#emptyState_txt \"{emptyState.Message}\"", screen);
                Assert.Contains($"\"{emptyState.ButtonText}\"", screen);

                screen = phone.Do("back");
                Assert.Equal("Tools", Title(screen));
                // Returning from a tool leaves the Pregnancy tab selected on the Tools screen.
                Assert.Contains("\"Pregnancy\" (selected)", screen);

                screen = phone.Do("tap Labor", "tap Labor Stages");
                Assert.Equal("Labor Stages", Title(screen));
                Assert.Contains("#lblHeader \"First Stage\"", screen);
            }
        }
    }
}

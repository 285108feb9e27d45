/*
 * Tests form answers through TestApp's mediator: SaveFormResponseCommand stores a value, as a
 * default when its third argument is true, and GetFormResponseQuery returns the user's value ahead
 * of the default unless defaults are excluded. ReplaceFormKeysWithValuesCommand fills {{key}}
 * placeholders in markup. ContentInputHandler and ConfigureUserInfoCommand turn answers into
 * fields of the static App.User and raise messages.
 */
using System;
using System.Linq;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;

namespace CysarexPregnancy.Tests
{
    public class FormTests : IDisposable
    {
        private readonly TestApp app = new TestApp();

        private string Answer(string key, bool includeDefault = true) => app.Mediator.Request(new GetFormResponseQuery(key, includeDefault));

        [Fact]
        public void UserValueWinsOverDefaultAndEmptyValueClearsIt()
        {
            app.Mediator.Execute(new SaveFormResponseCommand("baby-gender", "Boy", true));
            Assert.Equal("Boy", Answer("baby-gender"));

            app.Mediator.Execute(new SaveFormResponseCommand("baby-gender", "Girl"));
            Assert.Equal("Girl", Answer("baby-gender"));
            // The default and the user's answer are kept as two separate rows.
            Assert.Equal(2, app.Db.Set<FormResponse>().Count());

            // An empty user value makes the query fall back to the default "Boy" again; with
            // defaults excluded, the empty string itself is returned.
            app.Mediator.Execute(new SaveFormResponseCommand("baby-gender", ""));
            Assert.Equal("Boy", Answer("baby-gender"));
            Assert.Equal("", Answer("baby-gender", false));
        }

        [Fact]
        public void StoredAnswersFillTheMarkupsFormKeys()
        {
            app.Mediator.Execute(new SaveFormResponseCommand("user-first-name", "Ann"));

            // Spaces inside the braces are allowed, and a key with no stored answer, here
            // "baby-name", is replaced by nothing.
            var result = app.Mediator.Execute(new ReplaceFormKeysWithValuesCommand("<h2>Hello {{user-first-name}}!</h2>{{ baby-name }}"));

            Assert.False(result.HasErrors);
            Assert.Equal("<h2>Hello Ann!</h2>", result.Result);
        }

        [Fact]
        public void ConfigureUserInfoReadsTheUsersAnswers()
        {
            var dueDate = DateTime.Today.AddDays(100);
            var input = app.Container.GetInstance<ContentInputHandler>();
            var weekChanged = app.Record<CurrentWeekChangedMessage>();
            var reload = app.Record<ReloadContentsMessage>();
            var notifications = app.Record<NotificationsChangedMessage>();

            app.Mediator.Execute(new SaveFormResponseCommand("number-of-babies", "2"));
            // The due date is passed as a ticks string 12 hours into the day, yet DueDate below
            // equals the date at midnight, so the time of day is dropped.
            input.ValueChanged("due-date", dueDate.AddHours(12).Ticks.ToString());

            Assert.Equal(dueDate, App.User.DueDate);
            // 25 = whole weeks of 280 − 100 = 180 days.
            Assert.Equal(25, App.User.Weeks);
            Assert.Equal(2, App.User.NumberOfBabies);
            // Changing the due date reloads the contents and the notifications once but raises no
            // CurrentWeekChangedMessage.
            Assert.Empty(weekChanged);
            Assert.Single(reload);
            Assert.Single(notifications);
            Assert.Equal(dueDate.AddHours(12).Ticks.ToString(), input.GetValue("due-date"));

            // Marking the user delivered sets Weeks to 42 and raises CurrentWeekChangedMessage,
            // with no second reload.
            input.ValueChanged("user-delivered", "True");

            Assert.True(App.User.HasDelivered);
            Assert.Equal(42, App.User.Weeks);
            Assert.Single(weekChanged);
            Assert.Single(reload);
        }

        [Fact]
        public void ConfigureUserInfoCountsOneBabyWhenNoneIsAnswered()
        {
            // With nothing answered the user has one baby, no due date and week 4, and "1" is
            // stored as the number-of-babies answer.
            app.Mediator.Execute(new ConfigureUserInfoCommand());

            Assert.Equal(1, App.User.NumberOfBabies);
            Assert.Null(App.User.DueDate);
            Assert.Equal(4, App.User.Weeks);
            Assert.Equal("1", Answer("number-of-babies"));
        }

        public void Dispose() => app.Dispose();
    }
}

/*
 * Checks that ClassDetailsMarkupCommand builds a class's HTML from two stored layouts: the
 * "class-details" page, and the "class-details-session" row, filled once per session and put where
 * {{sessions}} stands. It also checks that a missing layout gives an error and no markup. xUnit
 * makes a new instance for each test and calls Dispose after it, so every test starts with an
 * empty TestApp.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core.Features.Classes;
using Cysarex.Pregnancy.Mobile.Core.Features.Layouts;

namespace CysarexPregnancy.Tests
{
    public class ClassDetailsMarkupTests : IDisposable
    {
        private readonly TestApp app = new TestApp();

        /// <summary>
        /// The first session has a start and an end, the second only a start, so the expected
        /// markup covers both a filled time and the "N/A" used when there is no end.
        /// </summary>
        private readonly ClassDto classDto = new ClassDto
        {
            TopicName = "Baby Care",
            Introduction = "All about babies",
            Url = "http://127.0.0.1/class",
            Sessions = new List<ClassSessionDto>
            {
                new ClassSessionDto { StartDate = new DateTime(2027, 3, 5, 18, 0, 0, DateTimeKind.Utc), EndDate = new DateTime(2027, 3, 5, 20, 0, 0, DateTimeKind.Utc) },
                new ClassSessionDto { StartDate = new DateTime(2027, 3, 12, 18, 0, 0, DateTimeKind.Utc) }
            }
        };

        [Fact]
        public void TheLayoutsAreFilledWithTheClassAndEachSession()
        {
            app.Db.Save(new Layout { Key = "class-details", Template = "<h1>{{name}}</h1><p>{{description}}</p><a href='{{url}}'></a>{{sessions}}" });
            app.Db.Save(new Layout { Key = "class-details-session", Template = "<li>{{date}}: {{time}}</li>" });

            var result = app.Mediator.Execute(new ClassDetailsMarkupCommand(classDto));

            var first = classDto.Sessions[0];
            // The date and time texts come from the handler's own static GetDate and GetTime, so
            // this assertion checks how the layouts are filled and not how dates are formatted;
            // the second session, with no EndDate, shows "N/A" as its time.
            var expected = "<h1>Baby Care</h1><p>All about babies</p><a href='http://127.0.0.1/class'></a>" +
                $"<li>{ClassDetailsMarkupCommandHandler.GetDate(first)}: {ClassDetailsMarkupCommandHandler.GetTime(first)}</li>" +
                $"<li>{ClassDetailsMarkupCommandHandler.GetDate(classDto.Sessions[1])}: N/A</li>";
            Assert.False(result.HasErrors);
            Assert.Equal(expected, result.Result);
        }

        [Fact]
        public void AMissingLayoutIsAnError()
        {
            // Only the page layout is saved, so the session layout is missing: the result holds
            // exactly one error, on PropertyName "Layout", and a null Result.
            app.Db.Save(new Layout { Key = "class-details", Template = "{{name}}" });

            var result = app.Mediator.Execute(new ClassDetailsMarkupCommand(classDto));

            Assert.True(result.HasErrors);
            Assert.Equal("Layout", Assert.Single(result.Errors).PropertyName);
            Assert.Null(result.Result);
        }

        public void Dispose() => app.Dispose();
    }
}

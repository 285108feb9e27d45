/*
 * Checks the generic item commands and queries on vaccines, and PumpTrackerService's session
 * lifecycle, against a new TestApp. xUnit makes a new instance for each test, so each test gets
 * its own container and database, which Dispose removes. The session test shows that a created
 * session is not stored until SaveSession, and that a session counts as current only while it has
 * no End.
 */
using System;
using System.Linq;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Vaccines;

namespace CysarexPregnancy.Tests
{
    public class ToolTests : IDisposable
    {
        private readonly TestApp app = new TestApp();

        [Fact]
        public void ItemsAreSavedQueriedInTheirOrderAndDeleted()
        {
            Assert.False(app.Mediator.Request(new HasAnyItemsQuery<Vaccine>()));
            // The vaccines are saved out of date order, and GetItemsQuery must return them by
            // date: Tdap (day 1), Covid (day 2), Flu (day 3).
            foreach (var (name, day) in new[] { ("Flu", 3), ("Tdap", 1), ("Covid", 2) })
            {
                app.Mediator.Execute(new SaveItemCommand<Vaccine>(new Vaccine { Name = "Dad", VaccineName = name, Date = new DateTime(2027, 1, day) }));
            }

            var all = app.Mediator.Request(new GetItemsQuery<Vaccine>());
            Assert.Equal(new[] { "Tdap", "Covid", "Flu" }, all.Select(x => x.VaccineName));
            // A filter keeps that order and drops Tdap, whose date is not after the first.
            Assert.Equal(new[] { "Covid", "Flu" }, app.Mediator.Request(new GetItemsQuery<Vaccine>(x => x.Date > new DateTime(2027, 1, 1))).Select(x => x.VaccineName));

            var flu = app.Mediator.Request(new GetItemQuery<Vaccine>(x => x.VaccineName == "Flu"));
            flu.Name = "Mom";
            // Saving a fetched item updates it instead of adding a copy; deleting all[0] removes
            // Tdap.
            app.Mediator.Execute(new SaveItemCommand<Vaccine>(flu));
            app.Mediator.Execute(new DeleteItemCommand<Vaccine>(all[0]));

            Assert.Equal(new[] { "Covid Dad", "Flu Mom" }, app.Mediator.Request(new GetItemsQuery<Vaccine>()).Select(x => x.VaccineName + " " + x.Name));
            app.Mediator.Execute(new DeleteAllItemsCommand<Vaccine>());
            Assert.False(app.Mediator.Request(new HasAnyItemsQuery<Vaccine>()));
        }

        [Fact]
        public void TimedSessionServiceTracksTheCurrentSession()
        {
            var service = app.Container.GetInstance<PumpTrackerService>();
            Assert.Null(service.GetCurrentSession());

            var session = service.CreateSession();
            // CreateSession does not store the session: its Id is 0 and there is no current
            // session until SaveSession.
            Assert.Equal(0, session.Id);
            Assert.InRange(session.Start, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
            Assert.Null(service.GetCurrentSession());

            service.SaveSession(session);
            Assert.Equal(session.Id, service.GetCurrentSession().Id);
            // A running session does not count toward the status label.
            Assert.Equal("N/A", app.Mediator.Request(new GetStatusLabelQuery()));

            session.End = session.Start.AddMinutes(12);
            // EndSession keeps an End that is already set, which is 12 minutes here; a session
            // with no End gets the current time instead.
            service.EndSession(session);
            service.SaveSession(session);
            Assert.Null(service.GetCurrentSession());
            Assert.Equal(session.Start.AddMinutes(12), app.Mediator.Request(new GetLatestSessionQuery<PumpTrackerSession>()).End);
            Assert.EndsWith(" • 12m 0s", app.Mediator.Request(new GetStatusLabelQuery()));

            var next = service.CreateSession();
            service.EndSession(next);
            Assert.InRange(next.End.Value, next.Start, DateTime.UtcNow);
        }

        public void Dispose() => app.Dispose();
    }
}

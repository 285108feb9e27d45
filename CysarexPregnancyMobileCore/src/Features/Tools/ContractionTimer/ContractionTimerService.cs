/*
 * Tracks contraction timing on top of the generic timed-session service, keeping a newest-first
 * cache of all sessions that later calls reuse. GetCurrentSession must run first: it fills the
 * cache that CreateSession and GetStatusLabel read, and before that both would hit a null list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Mobile.Core.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer
{
    public class ContractionTimerService : TimedSessionService<ContractionSession>
    {
        /// <summary>
        /// Kept newest-first by Start so FirstOrDefault finds the most recent matching session.
        /// </summary>
        private List<ContractionSession> sessions;

        public ContractionTimerService(IAsyncMediator mediator) : base(mediator)
        {
        }

        public override ContractionSession GetCurrentSession()
        {
            // Reloads every session from storage on each call and replaces the cache; the open
            // session is the newest one without an End, or null.
            sessions = this.Mediator.Request(new GetItemsQuery<ContractionSession>()).OrderByDescending(x => x.Start).ToList();
            return sessions.FirstOrDefault(x => !x.End.HasValue);
        }

        public override ContractionSession CreateSession()
        {
            var session = base.CreateSession();
            // Newest finished contraction; frequency runs from its start to now, e.g. one started
            // at 10:00 and a new one at 10:07 gives 7 minutes.
            var latestSession = sessions.FirstOrDefault(x => x.End.HasValue);
            session.Frequency = latestSession != null ? DateTime.UtcNow - latestSession.Start : default(TimeSpan?);
            // Inserting at the front keeps the cache newest-first without re-sorting.
            sessions.Insert(0, session);
            return session;
        }

        public string GetStatusLabel()
        {
            string duration = "N/A";
            string frequency = "N/A";
            // Only sessions started within the last hour count, compared against UtcNow; with
            // none, both parts stay N/A.
            var timeFrameSessions = sessions.Where(x => x.Start >= DateTime.UtcNow.AddHours(-1));
            if (timeFrameSessions.Any())
            {
                var completedSessions = timeFrameSessions.Where(x => x.End.HasValue);
                var sessionsWithFrequency = timeFrameSessions.Where(x => x.Frequency.HasValue);
                if (completedSessions.Any())
                {
                    // Averages completed durations in seconds, e.g. 60 s and 90 s give 75 s.
                    duration = TimeSpan.FromSeconds(completedSessions.Average(x => (x.End.Value - x.Start).TotalSeconds)).ToPrettyFormat(true);
                }
                if (sessionsWithFrequency.Any())
                {
                    frequency = TimeSpan.FromSeconds(sessionsWithFrequency.Average(x => x.Frequency.Value.TotalSeconds)).ToPrettyFormat(true);
                }
            }
            return $"Duration: {duration} • Frequency: {frequency}";
        }
    }
}

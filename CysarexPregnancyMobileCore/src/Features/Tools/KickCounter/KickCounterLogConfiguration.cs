/*
 * Kick counter log table with date/time, duration and kick count columns. It flags rows whose kick
 * rate is below one per twelve minutes.
 */
using System;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter
{
    public class KickCounterLogConfiguration : LogConfiguration<KickCounterSession>
    {
        public KickCounterLogConfiguration()
            : base("Kick Counter")
        {
            AddColumn("Date/Time", TimedSessionLogFormatter.DateTimeColumn);
            AddColumn("Duration", TimedSessionLogFormatter.DurationColumn);
            AddColumn("Kicks", x => x.KickCount.ToString());
            RowHasWarningWhen = LessThanOneKickPer12Minutes;
        }

        /// <summary>
        /// Unfinished sessions and sessions shorter than 13 minutes never warn. Otherwise one kick
        /// per 12 minutes is expected, rounded down: 30 minutes gives 2.5, so 2, and one kick warns
        /// while two do not.
        /// </summary>
        private static bool LessThanOneKickPer12Minutes(KickCounterSession session)
        {
            if (!session.End.HasValue) return false;

            var duration = session.End.Value - session.Start;
            if (duration < TimeSpan.FromMinutes(13)) return false;

            var expectedKicks = duration.TotalMinutes / 12.0;
            return (session.KickCount == 0) || (session.KickCount < (int)expectedKicks);
        }
    }
}

/*
 * Defines the contraction log table. Date, start/end time and duration come from the shared
 * timed-session formatters, and a fourth column shows the session's frequency.
 */
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer
{
    public class ContractionLogConfiguration : LogConfiguration<ContractionSession>
    {
        public ContractionLogConfiguration() : base("Contraction")
        {
            AddColumn("Date", TimedSessionLogFormatter.DateColumn);
            AddColumn("Start/End", TimedSessionLogFormatter.TimeColumn);
            AddColumn("Duration", TimedSessionLogFormatter.DurationColumn);
            AddColumn("Frequency", FrequencyColumn);
        }

        /// <summary>
        /// A null frequency, as on a contraction with no finished one before it, shows as an empty
        /// cell rather than a zero interval.
        /// </summary>
        private string FrequencyColumn(ContractionSession session)
        {
            return session.Frequency.HasValue ? session.Frequency.Value.ToPrettyFormat(true) : string.Empty;
        }
    }
}

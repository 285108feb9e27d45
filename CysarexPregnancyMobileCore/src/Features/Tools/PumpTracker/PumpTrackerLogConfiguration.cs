/*
 * Defines the Breast Pumping Log export table. Date, start/end and duration come from the shared
 * timed-session formatters, and the two amounts are shown as the text stored on the session.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker
{
    public class PumpTrackerLogConfiguration : LogConfiguration<PumpTrackerSession>
    {
        public PumpTrackerLogConfiguration() : base("Breast Pumping Log")
        {
            AddColumn("Date", TimedSessionLogFormatter.DateColumn);
            AddColumn("Start/End", TimedSessionLogFormatter.TimeColumn);
            AddColumn("Duration", TimedSessionLogFormatter.DurationColumn);
            AddColumn("Left", x => x.AmountLeftBreast);
            AddColumn("Right", x => x.AmountRightBreast);
        }
    }
}

/*
 * Static column formatters that turn a timed session's start and end into date, time-range,
 * start-time, combined date-and-time, and duration strings for log cells.
 */
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs
{
	public static class TimedSessionLogFormatter
	{
		public static string DateColumn(ITimedSession session) =>
			session.Start.ToLocalDateString();

		public static string TimeColumn(ITimedSession session) =>
			$"{session.Start.ToLocalTimeString()}-{session.End.ToLocalTimeString()}";

		public static string StartTimeColumn(ITimedSession session) =>
			session.Start.ToLocalTimeString();

		public static string DateTimeColumn(ITimedSession session) =>
			$"{session.Start.ToLocalDateString()}\n{session.Start.ToLocalTimeString()}-{session.End.ToLocalTimeString()}";

		/// <summary>
		/// A session with no end gives an empty cell. Otherwise the cell comes from end minus
		/// start: 9:00 to 10:30 gives a span of 1 hour 30 minutes, which is passed to
		/// ToPrettyFormat with false.
		/// </summary>
		public static string DurationColumn(ITimedSession session)
		{
			if (!session.End.HasValue)
				return string.Empty;

			var duration = session.End.Value - session.Start;
			return duration.ToPrettyFormat(false);
		}
	}
}

/*
 * Defines the exercise log table with local date, activity and duration columns. Duration shows
 * the stored minutes with a suffix, e.g. 30 becomes "30 mins".
 */
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Exercise
{
    public class ExerciseLogConfiguration : LogConfiguration<ExerciseSession>
    {
        public ExerciseLogConfiguration() : base("Exercise Log")
        {
            AddColumn("Date", x => x.Date.ToLocalDateString());
            AddColumn("Activity", x => x.Activity);
            AddColumn("Duration", DurationColumn);
        }

        private string DurationColumn(ExerciseSession session)
        {
            return $"{session.Minutes} mins";
        }
    }
}

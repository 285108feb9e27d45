/*
 * Describes how weight logs are laid out as a table titled "Weight Tracker": four columns, each
 * turning a WeightLog into text, with every weight formatted by WeightTrackerService.FormatWeight.
 */
using System;
using Cysarex.Pregnancy.Mobile.Core.Features.Onboarding;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker
{
    public class WeightLogConfiguration : LogConfiguration<WeightLog>
    {
        public WeightLogConfiguration() : base("Weight Tracker")
        {
            AddColumn("Date", x => x.DateRecorded.ToLocalDateString());
            AddColumn("Week", WeekColumn);
            AddColumn("Weight", x => WeightTrackerService.FormatWeight(x.Amount));
            // Only a gain gets a "+" added; a loss already carries the minus from the format and
            // zero gets no sign, so 2.5 gives "+2.5 lbs" and -1 gives "-1 lbs".
            AddColumn("Change", x => (x.AmountChanged > 0 ? "+" : string.Empty) + WeightTrackerService.FormatWeight(x.AmountChanged));
        }

        /// <summary>
        /// The week of pregnancy the log was recorded in, counted as UserInfo counts weeks (4 to 42)
        /// </summary>
        private static string WeekColumn(WeightLog log)
        {
            // With no due date there is nothing to count weeks from, so the cell stays empty.
            if (!App.User.DueDate.HasValue)
            {
                return string.Empty;
            }

            // The cast truncates before the division, so day 20 gives 20 / 7 = 2, and a date
            // before the start gives a negative count; Min and Max then hold the week between
            // StartWeek and AfterBabyWeek.
            var days = (log.DateRecorded.ToLocalTime().Date - App.User.DueDate.Value.AddDays(-OnboardingValue.DaysFromLastPeriodToDueDate)).TotalDays;
            return Math.Min(Math.Max((int)days / 7, WeekByWeekHelper.StartWeek), WeekByWeekHelper.AfterBabyWeek).ToString();
        }
    }
}

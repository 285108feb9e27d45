/*
 * Holds the week range constants for the week-by-week screens and the rules that decide which
 * navigation and action buttons appear for a given week. Several of these rules read the current
 * user's delivered state from App.User. The helper also derives a progress fraction from the
 * user's week count. WeekGroups defines the ranges from 4 to 41, while week 42 is kept for after
 * delivery.
 */
using System.Collections.Generic;
using Cysarex.Pregnancy.Mobile.Core;

namespace Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek
{
	public static class WeekByWeekHelper
	{
        public const int StartWeek = 4;
        public const int TotalWeeks = 41;
        public const int AverageWeeks = 40;
        public const int AfterBabyWeek = 42;
        public const int FirstTrimesterWeeks = 12;
        public const int SecondTrimesterWeeks = 27;

        public static bool ShouldShowPrevButton(int currentWeek)
        {
            return currentWeek > StartWeek;
        }

        public static bool ShouldShowNextButton(int currentWeek)
        {
            // After delivery the user may step forward through week 41 into AfterBabyWeek 42, but
            // before delivery Next stops at 41. For example, at week 41 Next shows only if
            // HasDelivered is true.
            if (App.User.HasDelivered && currentWeek <= TotalWeeks)
            {
                return true;
            }
            return currentWeek < TotalWeeks && !App.User.HasDelivered;
        }

        public static bool ShouldShowDeliveredButton(int currentWeek)
        {
            return currentWeek >= 38 && currentWeek <= TotalWeeks && !App.User.HasDelivered;
        }

        public static bool ShouldShowBabyGenderButton(int currentWeek)
        {
            return currentWeek >= 20 && currentWeek <= 23;
        }

        public static bool BabyIsBorn(int currentWeek)
        {
            return currentWeek >= AfterBabyWeek;
        }

		public static float GetProgress()
		{
			var week = App.User.Weeks;
            float totalWeeks = TotalWeeks;
			// Dividing by a float keeps the fraction instead of truncating it; for example, 20
			// weeks gives 20/41 ≈ 0.488.
			return week / totalWeeks;
		}

		/// <summary>
		/// Covers each week from 4 through 41 exactly once, in order: four-week groups early on,
		/// then pairs, then single weeks from 36.
		/// </summary>
		public static List<WeekGroup> WeekGroups = new List<WeekGroup>
		{
			new WeekGroup(4, 7),
			new WeekGroup(8, 11),
			new WeekGroup(12, 15),
			new WeekGroup(16, 19),
			new WeekGroup(20, 23),
			new WeekGroup(24, 27),
			new WeekGroup(28, 29),
			new WeekGroup(30, 31),
			new WeekGroup(32, 33),
			new WeekGroup(34, 35),
			new WeekGroup(36),
			new WeekGroup(37),
			new WeekGroup(38),
			new WeekGroup(39),
			new WeekGroup(40),
			new WeekGroup(41)
		};
    }

    public class WeekGroup
    {
        public WeekGroup(int singleWeek)
        {
            StartWeek = singleWeek;
            EndWeek = singleWeek;
        }

        public WeekGroup(int startWeek, int endWeek)
        {
            StartWeek = startWeek;
            EndWeek = endWeek;
        }

        public int StartWeek { get; }
        public int EndWeek { get; }

        /// <summary>
        /// Single-week groups print as "36" and ranges as "4-7".
        /// </summary>
        public override string ToString()
        {
            if (StartWeek == EndWeek)
                return $"{StartWeek}";

            return $"{StartWeek}-{EndWeek}";
        }
    }
}

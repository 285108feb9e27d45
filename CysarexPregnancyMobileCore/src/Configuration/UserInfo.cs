/*
 * Holds the user's profile and works out the pregnancy week from the delivery flag and a
 * conception date. When no conception date was set, that date falls back to one derived from the
 * due date.
 */
using System;
using System.Collections.Generic;
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Onboarding;
using Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek;

namespace Cysarex.Pregnancy.Mobile.Core.Configuration
{
    public class UserInfo
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public DateTime? DueDate { get; set; }
        private DateTime? conceptionDate;
        public DateTime? ConceptionDate
        {
            get => GetConceptionDate();
            set => conceptionDate = value;
        }
        public int Weeks => GetWeeks();
        public bool HasDelivered { get; set; }
        public int NumberOfBabies { get; set; }
        public bool WeeklyNotifications { get; set; }
        public string BabyGender { get; set; }

        /// <summary>
        /// An explicitly set date wins. Otherwise the result is the due date minus 266 days, or
        /// null when neither date exists.
        /// </summary>
        private DateTime? GetConceptionDate()
        {
            if (conceptionDate.HasValue)
            {
                return conceptionDate;
            }

            return DueDate?.AddDays(-OnboardingValue.DaysFromConceptionToDueDate);
        }

        private int GetWeeks()
        {
            if (HasDelivered)
            {
                return WeekByWeekHelper.AfterBabyWeek;
            }

            if (!ConceptionDate.HasValue)
            {
                return WeekByWeekHelper.StartWeek;
            }

            // Whole days are divided by seven with truncation, then clamped between StartWeek and
            // AfterBabyWeek; for example, 100 days gives 14.
            return Math.Min(Math.Max(this.GetDaysPregnant() / 7, WeekByWeekHelper.StartWeek), WeekByWeekHelper.AfterBabyWeek);
        }

        /// <summary>
        /// The list is static and not readonly, so one list is shared and any code can change or
        /// replace it.
        /// </summary>
        public static List<string> Keys = new List<string>
        {
            "user-email", "due-date", "conception-date", "user-delivered", "number-of-babies", "weekly-notifications", "baby-gender"
        };
    }
}

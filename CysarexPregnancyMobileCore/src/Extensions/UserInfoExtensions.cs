/*
 * Counts days pregnant as the days from a point 280 days before the due date up to today. A due
 * date 100 days ahead gives 180, and no due date gives 0.
 */
using System;
using Cysarex.Pregnancy.Mobile.Core.Configuration;
using Cysarex.Pregnancy.Mobile.Core.Features.Onboarding;

namespace Cysarex.Pregnancy.Mobile.Core.Extensions
{
    public static class UserInfoExtensions
    {
        public static int GetDaysPregnant(this UserInfo user)
        {
            if (user.DueDate != null)
            {
                var lastPeriod = user.DueDate.Value.AddDays(-OnboardingValue.DaysFromLastPeriodToDueDate);
                return (int)(DateTime.Today - lastPeriod).TotalDays;
            }

            return 0;
        }
    }
}

/*
 * Extension methods that estimate a due date by adding fixed day counts from OnboardingValue to a
 * conception date or a last-period date.
 */
using System;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public static class OnboardingHelper
    {
        public static DateTime DueDateFromConception(this DateTime conceptionDate)
        {
            return conceptionDate.AddDays(OnboardingValue.DaysFromConceptionToDueDate);
        }

        public static DateTime DueDateFromLastPeriod(this DateTime lastPeriodDate)
        {
            return lastPeriodDate.AddDays(OnboardingValue.DaysFromLastPeriodToDueDate);
        }
    }
}

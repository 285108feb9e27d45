/*
 * Onboarding constants; UserInfo subtracts the 266 days from a due date when no conception date is
 * set.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public static class OnboardingValue
    {
        public const int DaysFromConceptionToDueDate = 266;
        public const int DaysFromLastPeriodToDueDate = 280;

        public const string LastPeriod = "1st Day of Last Period";
        public const string ConceptionDate = "Conception Date";
    }
}

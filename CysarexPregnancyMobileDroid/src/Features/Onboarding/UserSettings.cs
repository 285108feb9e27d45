/*
 * Plain data carried between onboarding screens as JSON in the "UserSettings" intent extra: names,
 * due date and baby count.
 */
using System;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Onboarding
{
    class UserSettings
    {
        public string FirstName
        {
            get; set;
        }
        public string LastName
        {
            get; set;
        }
        public DateTime DueDate
        {
            get; set;
        }
        public int BabyAmount
        {
            get; set;
        }
    }
}

/*
 * Fixed form field keys, already written in the lowercase hyphenated form that FormatKey produces,
 * so passing one through FormatKey leaves it unchanged. Because they are const strings on a static
 * class, TypeExtensions can list them all by reflection.
 */
namespace Cysarex.Pregnancy.Shared.Forms
{
    public static class FormKey
    {
        public const string UserEmail = "user-email";
        public const string UserFirstName = "user-first-name";
        public const string UserLastName = "user-last-name";
        public const string UserKnowsDueDate = "user-knows-due-date";
        public const string DueDate = "due-date";
        public const string ConceptionDate = "conception-date";
        public const string LastPeriodDate = "last-period-date";
        public const string BabyName = "baby-name";
        public const string BabyGender = "baby-gender";
        public const string HasMultipleBabies = "has-multiple-babies";
        public const string NumberOfBabies = "number-of-babies";
        public const string UserDelivered = "user-delivered";
        public const string CalculateDueDate = "calculate-due-date";
        public const string WeeklyNotifications = "weekly-notifications";
    }
}

/*
 * Display names of fixed sections. These are names rather than keys, so they keep spaces, capitals
 * and symbols; running one through FormatKey changes it, for example "Rate the App" becomes
 * "rate-the-app". Code that compares a section by name must therefore use these exact strings,
 * case and spacing included.
 */
namespace Cysarex.Pregnancy.Shared.Sections
{
    public static class StaticSectionName
    {
        public const string UpcomingClasses = "Upcoming Classes";
        public const string BumpPhotos = "Bump Photos";
        public const string UltrasoundPhotos = "Ultrasound Photos";
        public const string ContractionTimer = "Contraction Timer";
        public const string KickCounter = "Kick Counter";
        public const string FeedingLog = "Feeding Log";
        public const string DiaperLog = "Diaper Log";
        public const string BreastPumpingLog = "Breast Pumping Log";
        public const string WeightTracker = "Weight Tracker";
        public const string ApprovedMedications = "Approved Medications";
        public const string PrenatalTestLog = "Prenatal Test Log";
        public const string FamilyVaccines = "Family Vaccines";
        public const string ExerciseLog = "Exercise Log";
        public const string LaborStages = "Labor Stages";
        public const string LaborPositions = "Labor Positions";
        public const string FavoriteNamesForBaby = "Favorite Names for Baby";
        public const string ImportantPhoneNumbers = "Important Phone Numbers";
        public const string HealthyLifestyleChanges = "Healthy Lifestyle Changes";
        /// <summary>
        /// The worksheet names after the first cover week ranges that run without gaps from week 8
        /// to week 40. They use four-week spans through week 27, two-week spans through week 35,
        /// and then single weeks.
        /// </summary>
        public const string PrenatalWorksheetOne = "My First Prenatal Visit";
        /// <summary>
        /// FormatKey would keep the hyphen and digits here, producing
        /// "prenatal-visit-worksheet-for-weeks-8-11".
        /// </summary>
        public const string PrenatalWorksheetTwo = "Prenatal Visit Worksheet for Weeks 8-11";
        public const string PrenatalWorksheetThree = "Prenatal Visit Worksheet for Weeks 12-15";
        public const string PrenatalWorksheetFour = "Prenatal Visit Worksheet for Weeks 16-19";
        public const string PrenatalWorksheetFive = "Prenatal Visit Worksheet for Weeks 20-23";
        public const string PrenatalWorksheetSix = "Prenatal Visit Worksheet for Weeks 24-27";
        public const string PrenatalWorksheetSeven = "Prenatal Visit Worksheet for Weeks 28-29";
        public const string PrenatalWorksheetEight = "Prenatal Visit Worksheet for Weeks 30-31";
        public const string PrenatalWorksheetNine = "Prenatal Visit Worksheet for Weeks 32-33";
        public const string PrenatalWorksheetTen = "Prenatal Visit Worksheet for Weeks 34-35";
        public const string PrenatalWorksheetEleven = "Prenatal Visit Worksheet for Week 36";
        public const string PrenatalWorksheetTwelve = "Prenatal Visit Worksheet for Week 37";
        public const string PrenatalWorksheetThirteen = "Prenatal Visit Worksheet for Week 38";
        public const string PrenatalWorksheetFourteen = "Prenatal Visit Worksheet for Week 39";
        public const string PrenatalWorksheetFifteen = "Prenatal Visit Worksheet for Week 40";
        public const string RateTheApp = "Rate the App";
        public const string ResetApp = "Reset App";
        public const string ExportData = "Export Data to PDF";
        public const string LogOut = "Log Out";
    }
}

namespace Cysarex.Pregnancy.Mobile.Droid.Messages
{
    // Asks the week by week screen to show another week
    public class SwitchWeekByWeekMessage
    {
        public SwitchWeekByWeekMessage(int week)
        {
            Week = week;
        }

        public int Week { get; }
    }
}

using System;

namespace Cysarex.Pregnancy.Mobile.Droid.Helpers
{
    public static class NotificationHelper
    {
        public static void ConfigureNotifications()
        {
            if (App.User.HasDelivered) return;

            if (App.User.DueDate == null) return;

            if (App.User.WeeklyNotifications)
            {
                var deliveryDate = App.User.DueDate.Value.AddDays(-280);
                var myWeeks = App.User.Weeks;
                var pugNotification = deliveryDate.AddDays(myWeeks * 7);
                pugNotification = new DateTime(pugNotification.Year, pugNotification.Month, pugNotification.Day, 6, 0, 0);
                for (int i = myWeeks + 1; i <= 41; i++)
                {
                    pugNotification = pugNotification.AddDays(7);
                    Plugin.LocalNotifications.LocalNotificationsImplementation.NotificationIconId = Resource.Drawable.mini_logo;
                    Plugin.LocalNotifications.CrossLocalNotifications.Current.Show("Woman's Pregnancy", $"You are {i} weeks pregnant!", i, pugNotification.ToUniversalTime());
                }
            }
         }

        public static void DeconfigureNotifications()
        {
            for (int j = 1; j <= 41; j++) {
                Plugin.LocalNotifications.LocalNotificationsImplementation.NotificationIconId = Resource.Drawable.mini_logo;
                Plugin.LocalNotifications.CrossLocalNotifications.Current.Cancel(j);
            }
        }
    }
}

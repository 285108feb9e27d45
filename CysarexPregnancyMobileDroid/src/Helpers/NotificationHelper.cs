/*
 * Schedules one local notification per remaining pregnancy week, or cancels them all. Weeks are
 * counted from the last-period date, which is the due date minus
 * OnboardingValue.DaysFromLastPeriodToDueDate, and each notification uses its week number as its
 * id.
 */
using System;
using Cysarex.Pregnancy.Mobile.Core.Features.Onboarding;
using Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek;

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
                // Example: with Weeks 10, the first notification fires at lastPeriodDate plus 77
                // days at 06:00 and reads "11 weeks pregnant" with id 11. Each later week adds 7
                // days, up to TotalWeeks. The 06:00 value is treated as local time before it is
                // converted to UTC.
                var lastPeriodDate = App.User.DueDate.Value.AddDays(-OnboardingValue.DaysFromLastPeriodToDueDate);
                var myWeeks = App.User.Weeks;
                var notificationDate = lastPeriodDate.AddDays(myWeeks * 7);
                notificationDate = new DateTime(notificationDate.Year, notificationDate.Month, notificationDate.Day, 6, 0, 0);
                for (int i = myWeeks + 1; i <= WeekByWeekHelper.TotalWeeks; i++)
                {
                    notificationDate = notificationDate.AddDays(7);
                    Plugin.LocalNotifications.LocalNotificationsImplementation.NotificationIconId = Resource.Drawable.mini_logo;
                    Plugin.LocalNotifications.CrossLocalNotifications.Current.Show("Woman's Pregnancy", $"You are {i} weeks pregnant!", i, notificationDate.ToUniversalTime());
                }
            }
         }

        public static void DeconfigureNotifications()
        {
            // This cancels ids 1 to TotalWeeks, which covers every id that ConfigureNotifications
            // can schedule.
            for (int j = 1; j <= WeekByWeekHelper.TotalWeeks; j++) {
                Plugin.LocalNotifications.LocalNotificationsImplementation.NotificationIconId = Resource.Drawable.mini_logo;
                Plugin.LocalNotifications.CrossLocalNotifications.Current.Cancel(j);
            }
        }
    }
}

/*
 * Counts days pregnant as the days from a point 280 days before the due date up to today. A due
 * date 100 days ahead gives 180, and no due date gives 0.
 */
using System;
using Cysarex.Pregnancy.Mobile.Core.Configuration;

namespace Cysarex.Pregnancy.Mobile.Core.Extensions
{
    public static class UserInfoExtensions
    {
        public static int GetDaysPregnant(this UserInfo user)
        {
            if (user.DueDate != null)
            {
                var conception = user.DueDate.Value.AddDays(-280);
                return (int)(DateTime.Today - conception).TotalDays;
            }

            return 0;
        }
    }
}

/*
 * Copies saved user-info form responses onto the in-memory App.User profile, then publishes
 * messages so other parts of the app can react. Execute reads the matching FormResponse rows once,
 * parses each field, and keeps the prior due date, delivered flag and baby count so it can tell
 * what changed. Number of babies is resolved last through ConfigureNumberOfBabies, which may write
 * a default response back to the database. A current-week change, a contents reload or both may be
 * published, and a notifications message is always published last.
 */
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.PubSub;
using System;
using System.Collections.Generic;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Configuration;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    public class ConfigureUserInfoCommandHandler : ICommandHandler<ConfigureUserInfoCommand>
    {
        private readonly IDbContext context;
        private readonly IMessenger messenger;

        public ConfigureUserInfoCommandHandler(IDbContext context, IMessenger messenger)
        {
            this.messenger = messenger;
            this.context = context;
        }

        public CommandResultBase Execute(ConfigureUserInfoCommand request)
        {
            // Only non-default responses with a value and a key in UserInfo.Keys count, so an
            // absent or blank answer leaves the matching string null below.
            var userInfoResponses = context.Set<FormResponse>()
                .Where(x => UserInfo.Keys.Contains(x.Key))
                .Where(x => !x.IsDefault)
                .Where(x => !string.IsNullOrEmpty(x.Value))
                .ToList();

            // If a key has several rows, the first one wins; a missing key yields null through the
            // ?. operator.
            var userEmail = userInfoResponses.FirstOrDefault(x => x.Key == "user-email")?.Value;
            var userDueDateString = userInfoResponses.FirstOrDefault(x => x.Key == "due-date")?.Value;
            var userConceptionDateString = userInfoResponses.FirstOrDefault(x => x.Key == "conception-date")?.Value;
            var userHasDeliveredString = userInfoResponses.FirstOrDefault(x => x.Key == "user-delivered")?.Value;
            var numberOfBabiesString = userInfoResponses.FirstOrDefault(x => x.Key == "number-of-babies")?.Value;
            var notificationsString = userInfoResponses.FirstOrDefault(x => x.Key == "weekly-notifications")?.Value;
            var babyGenderString = userInfoResponses.FirstOrDefault(x => x.Key == "baby-gender")?.Value;

            // These values must be captured before App.User is overwritten, because the change
            // checks further down compare against them.
            var originalDueDate = App.User.DueDate;
            var originalHasDelivered = App.User.HasDelivered;
            var originalNumberOfBabies = App.User.NumberOfBabies;

            App.User.Email = userEmail;
            App.User.DueDate = FormHelper.ParseTicksToDate(userDueDateString).ToLocalDateWithoutTime();
            App.User.ConceptionDate = FormHelper.ParseTicksToDate(userConceptionDateString).ToLocalDateWithoutTime();
            App.User.HasDelivered = FormHelper.ParseToBool(userHasDeliveredString).GetValueOrDefault();
            App.User.WeeklyNotifications = FormHelper.ParseToBool(notificationsString).GetValueOrDefault();
            App.User.BabyGender = babyGenderString;
            // For example, "0", "abc" or a missing value all end up as 1 baby.
            ConfigureNumberOfBabies(numberOfBabiesString);

            // A due date set for the first time (original null) does not count as a change, but
            // any later change to it does, and so does a flip of the delivered flag;
            // EqualityComparer compares the nullable dates without throwing on null.
            if ((originalDueDate.HasValue && !EqualityComparer<DateTime?>.Default.Equals(originalDueDate, App.User.DueDate)) ||
                originalHasDelivered != App.User.HasDelivered)
            {
                messenger.Publish<CurrentWeekChangedMessage>();
            }

            if (App.User.NumberOfBabies != originalNumberOfBabies)
            {
                messenger.Publish<ReloadContentsMessage>();
            }

            // Published on every run, even when nothing changed.
            messenger.Publish<NotificationsChangedMessage>();
            return new CommandResultBase();
        }

        /// <summary>
        /// Any null, unparsable, zero or negative count is stored back as a "1" response and used
        /// as 1; for example "3" gives 3 with no save.
        /// </summary>
        private void ConfigureNumberOfBabies(string numberOfBabiesString)
        {
            var numberOfBabies = FormHelper.ParseToInt(numberOfBabiesString);
            if (!numberOfBabies.HasValue || numberOfBabies.Value <= 0)
            {
                context.Save(new FormResponse()
                {
                    Key = "number-of-babies",
                    Value = "1"
                });
                numberOfBabies = 1;
            }
            App.User.NumberOfBabies = numberOfBabies.Value;
        }
    }
}

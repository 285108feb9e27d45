/*
 * Holds the raw onboarding answers as key-value strings and works out a due date from them when
 * the user does not know it. IsCalculatedDueDate gates the other two members,
 * GetCalculationDateKey maps the chosen method to the key that holds its date, and
 * CalculateDueDate parses that date and offsets it. Any missing step yields null instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Shared.Common;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public class OnboardingForm: Dictionary<string, string>
    {
        public bool IsCalculatedDueDate()
        {
            // Requires that the known-due-date answer does not read as true and that a calculation
            // method has been picked.
            return !this.ParseKeyToBool("user-knows-due-date") &&
                this.ContainsKey("calculate-due-date");
        }

        public string GetCalculationDateKey()
        {
            if (!this.IsCalculatedDueDate())
            {
                return null;
            }

            // The indexer is safe here because IsCalculatedDueDate has already confirmed the key
            // exists.
            var dueDateCalc = this["calculate-due-date"];
            switch (dueDateCalc)
            {
                case "1st Day of Last Period":
                    return "last-period-date";
                case "Conception Date":
                    return "conception-date";
                default:
                    return null;
            }
        }

        /// <summary>
        /// For example, with calculate-due-date set to "Conception Date" and conception-date
        /// holding ticks, the result is that date passed to DueDateFromConception; an unparsable
        /// value gives null.
        /// </summary>
        public DateTime? CalculateDueDate()
        {
            var dateKey = this.GetCalculationDateKey();
            if (dateKey == null || !this.ContainsKey(dateKey))
            {
                return null;
            }

            var date = FormHelper.ParseTicksToDate(this[dateKey]);
            if (!date.HasValue)
            {
                return null;
            }

            switch (dateKey)
            {
                case "last-period-date":
                    return date.Value.DueDateFromLastPeriod();
                case "conception-date":
                    return date.Value.DueDateFromConception();
                default:
                    return null;
            }
        }
    }
}

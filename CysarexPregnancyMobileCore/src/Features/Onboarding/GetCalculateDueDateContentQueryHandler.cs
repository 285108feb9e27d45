/*
 * Builds the due-date calculation step from the current OnboardingForm. The content always starts
 * with a header and a segmented choice between last period and conception date. Once the form is
 * in calculation mode, a date picker bound to the chosen key is added, and, when that date parses,
 * a line that shows the computed due date.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Shared.Common;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public class GetCalculateDueDateContentQueryHandler : IQueryHandler<GetCalculateDueDateContentQuery, List<ContentDto>>
    {
        private const string headerMarkup =
            @"
            <h1>Tell us about yourself</h1>
            <p><small>This information can be changed in App Settings</small></p>";

        public List<ContentDto> Execute(GetCalculateDueDateContentQuery request)
        {
            var form = request.Form;

            var contents = new List<ContentDto>();
            contents.Add(ContentHelper.CreateHtml(headerMarkup));
            // These option strings must match the cases in OnboardingForm.GetCalculationDateKey
            // exactly, or no date input key can be resolved.
            contents.Add(ContentHelper.CreateRadioInput("calculate-due-date", "Calculate Due Date", "Segmented", "1st Day of Last Period", "Conception Date"));
            
            if (form.IsCalculatedDueDate())
            {
                var dateKey = form.GetCalculationDateKey();
                contents.Add(ContentHelper.CreateDateInput(dateKey, "Select Date", "Select Date"));

                var dueDate = form.CalculateDueDate();
                // The computed date appears only after a valid date has been entered, so the step
                // can show the picker without the result line.
                if (dueDate.HasValue)
                {
                    contents.Add(ContentHelper.CreateHtml($"<a href=\"#\">Your Due Date is {dueDate.Value.ToFullDateString()}!</a>"));
                }
            }

            return contents;
        }
    }
}

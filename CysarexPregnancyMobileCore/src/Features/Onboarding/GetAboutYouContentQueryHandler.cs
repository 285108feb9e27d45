/*
 * Builds the about-you onboarding step from the current responses: a header, first-name and
 * last-name inputs, and the question of whether the due date is known. The due-date picker is
 * added only once that question has an answer that parses to true, so the list grows as the user
 * answers.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Shared.Common;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public class GetAboutYouContentQueryHandler : IQueryHandler<GetAboutYouContentQuery, List<ContentDto>>
    {
        private const string LastPeriod = "1st Day of Last Period";
        private const string ConceptionDate = "Conception Date";

        private const string headerMarkup =
            @"
            <h1>Tell us about yourself</h1>
            <p><small>This information can be changed in App Settings</small></p>";
        
        public List<ContentDto> Execute(GetAboutYouContentQuery request)
        {
            var responses = request.Responses;

            var contents = new List<ContentDto>();
            contents.Add(ContentHelper.CreateHtml(headerMarkup));
            // The shared "Your Name" label is set only on the first-name input, and the last-name
            // input relies on its placeholder alone.
            contents.Add(ContentHelper.CreateTextInput("user-first-name", label: "Your Name", placeholder: "First"));
            contents.Add(ContentHelper.CreateTextInput("user-last-name", placeholder: "Last"));
            contents.Add(ContentHelper.CreateRadioInput("user-knows-due-date", "Do you know your due date?", "Radio Buttons", "Yes", "No"));
            // The ContainsKey check keeps the indexer from throwing before the question is
            // answered.
            if (responses.ContainsKey("user-knows-due-date"))
            {
                // An unparsable answer counts as false, so the date input stays hidden.
                if (FormHelper.ParseToBool(responses["user-knows-due-date"]).GetValueOrDefault())
                {
                    contents.Add(ContentHelper.CreateDateInput("due-date", "Due Date", "Due Date"));
                }
            }
            return contents;
        }
    }
}

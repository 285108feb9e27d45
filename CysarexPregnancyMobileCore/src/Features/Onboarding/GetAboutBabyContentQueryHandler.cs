/*
 * Builds the about-baby onboarding step each time from the current responses: a header, the
 * multiple-babies question and, only when that answer reads as true, the number-of-babies input.
 * The list is rebuilt on every call rather than updated in place.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public class GetAboutBabyContentQueryHandler : IQueryHandler<GetAboutBabyContentQuery, List<ContentDto>>
    {
        private const string headerMarkup =
            @"
            <h1>Tell us about your baby</h1>
            <p><small>This information can be changed in App Settings</small></p>";

        public List<ContentDto> Execute(GetAboutBabyContentQuery request)
        {
            var responses = request.Responses;

            var contents = new List<ContentDto>();
            contents.Add(ContentHelper.CreateHtml(headerMarkup));
            contents.Add(ContentHelper.CreateHasMultipleBabiesInput());
            // When the answer turns true, the next rebuild adds the extra input, and turning it
            // back to false removes it.
            if (responses.ParseKeyToBool("has-multiple-babies"))
            {
                contents.Add(ContentHelper.CreateNumberOfBabiesInput());
            }
            return contents;
        }
    }
}

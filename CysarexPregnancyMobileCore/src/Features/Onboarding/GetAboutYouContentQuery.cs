/*
 * Query that carries the onboarding responses so far and returns the content items for the
 * about-you step.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public class GetAboutYouContentQuery : IQuery<List<ContentDto>>
    {
        public GetAboutYouContentQuery(Dictionary<string, string> responses)
        {
            Responses = responses;
        }
        public Dictionary<string, string> Responses { get; }
    }
}

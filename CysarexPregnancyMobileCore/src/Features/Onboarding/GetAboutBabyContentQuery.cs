/*
 * Query that carries the onboarding responses so far and returns the content items for the
 * about-baby step.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public class GetAboutBabyContentQuery : IQuery<List<ContentDto>>
    {
        public GetAboutBabyContentQuery(Dictionary<string, string> responses)
        {
            Responses = responses;
        }
        public Dictionary<string, string> Responses { get; }
    }
}

/*
 * A query yielding a list of ContentDto that also exposes string responses keyed by string.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public interface IOnboardingContentQuery : IQuery<List<ContentDto>>
    {
        Dictionary<string, string> Responses { get; }
    }
}

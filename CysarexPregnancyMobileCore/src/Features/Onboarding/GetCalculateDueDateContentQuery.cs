/*
 * Query that carries the whole OnboardingForm and returns the content items for the due-date
 * calculation step.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public class GetCalculateDueDateContentQuery : IQuery<List<ContentDto>>
    {
        public GetCalculateDueDateContentQuery(OnboardingForm form)
        {
            Form = form;
        }
        public OnboardingForm Form { get; }
    }
}

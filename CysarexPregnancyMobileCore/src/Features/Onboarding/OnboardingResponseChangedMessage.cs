/*
 * Published after each onboarding answer change, and the flag says whether the step's contents
 * must be rebuilt.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Onboarding
{
    public class OnboardingResponseChangedMessage
    {
        public OnboardingResponseChangedMessage(bool needsContentUpdate)
        {
            NeedsContentUpdate = needsContentUpdate;
        }
        public bool NeedsContentUpdate { get; }
    }
}

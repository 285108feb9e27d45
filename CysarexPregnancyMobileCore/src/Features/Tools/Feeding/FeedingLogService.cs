/*
 * Timed-session service for feeding that keeps the base session handling and chooses only the
 * timer button's caption.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding
{
    public class FeedingLogService : TimedSessionService<FeedingSession>, IInputHandler
    {
        public FeedingLogService(IAsyncMediator mediator) : base(mediator)
        {
        }

        public override string GetTimerButtonText(FeedingSession session)
        {
            // A null session gives 'Left Breast'; any non-null session gives 'Stop'.
            return session == null ? "Left Breast" : "Stop";
        }

        public string GetValue(string key)
        {
            return string.Empty;
        }

        public void ValueChanged(string key, string response)
        {
        }
    }
}

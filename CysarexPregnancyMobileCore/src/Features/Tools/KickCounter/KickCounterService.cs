/*
 * Timed-session service for kick counting whose only addition is a kick count label.
 */
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter
{
    public class KickCounterService : TimedSessionService<KickCounterSession>
    {
        public KickCounterService(IAsyncMediator mediator) : base(mediator)
        {
        }

        public string GetKickCountLabel(KickCounterSession session)
        {
            // A null session shows '0 Kicks'; otherwise the count is shown, for example 5 gives '5
            // Kicks'.
            return string.Format("{0} Kicks", session == null ? 0 : session.KickCount);
        }
    }
}

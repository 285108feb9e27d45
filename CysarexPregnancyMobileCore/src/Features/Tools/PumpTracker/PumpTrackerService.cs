/*
 * Gives the breast pumping tool the shared timed-session behavior, with nothing overridden.
 */
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker
{
    public class PumpTrackerService : TimedSessionService<PumpTrackerSession>
    {
        public PumpTrackerService(IAsyncMediator mediator) : base(mediator)
        {
        }
    }
}

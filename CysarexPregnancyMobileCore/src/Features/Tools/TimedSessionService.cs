using System;
using Envoc.Core.Common.Data;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    /// <summary>
    /// Starts, saves and ends the timed sessions of a tool
    /// </summary>
    public class TimedSessionService<T> where T : class, ITimedSession, IIdentifiable, new()
    {
        public TimedSessionService(IAsyncMediator mediator)
        {
            Mediator = mediator;
        }

        protected IAsyncMediator Mediator { get; }

        /// <summary>
        /// The latest session while it has not ended, else null
        /// </summary>
        public virtual T GetCurrentSession()
        {
            var session = Mediator.Request(new GetLatestSessionQuery<T>());
            return session != null && !session.End.HasValue ? session : null;
        }

        /// <summary>
        /// A new session starting now; it is not saved
        /// </summary>
        public virtual T CreateSession()
        {
            return new T { Start = DateTime.UtcNow };
        }

        public void SaveSession(T session)
        {
            Mediator.Execute(new SaveItemCommand<T>(session));
        }

        /// <summary>
        /// Ends the session now, unless the caller has already set its end
        /// </summary>
        public void EndSession(T session)
        {
            if (!session.End.HasValue)
            {
                session.End = DateTime.UtcNow;
            }
        }

        public virtual string GetTimerButtonText(T session)
        {
            return session == null ? "Start Timer" : "Stop Timer";
        }
    }
}

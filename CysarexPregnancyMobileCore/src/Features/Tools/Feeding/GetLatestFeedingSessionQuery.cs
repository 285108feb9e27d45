using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding
{
    /// <summary>
    /// Parameterless query whose handler returns a single feeding session.
    /// </summary>
    public class GetLatestFeedingSessionQuery : IQuery<FeedingSession>
    {
    }
}

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding
{
    /// <summary>
    /// Empty message class with no data; only its type carries meaning.
    /// </summary>
    public class NavigationToFeedingHistoryMessage
    {
    }
}

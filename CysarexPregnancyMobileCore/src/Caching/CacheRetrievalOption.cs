/*
 * The three cache-read choices: never, always, or only when offline.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Caching
{
    public enum CacheRetrievalOption
    {
        Never,
        Always,
        OnlyWhenOffline
    }
}

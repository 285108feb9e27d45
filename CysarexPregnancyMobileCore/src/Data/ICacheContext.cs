namespace Cysarex.Pregnancy.Mobile.Core.Data
{
    /// <summary>
    /// The context of the cache database, kept apart from the app's data
    /// </summary>
    public interface ICacheContext : IDbContext
    {
    }
}

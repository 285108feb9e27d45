namespace Cysarex.Pregnancy.Mobile.Core.PlatformServices
{
    /// <summary>
    /// File storage in a folder the user can reach outside the app (exports)
    /// </summary>
    public interface IPublicFileStorageService : IFileStorageService
    {
    }
}

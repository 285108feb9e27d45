/*
 * Gets, stores and deletes string values by key. The file also declares the Platform enum.
 */
namespace Cysarex.Pregnancy.Mobile.Core.PlatformServices
{
    public interface IKeyValueStorageService
    {
        string GetByKey(string key);
        void Store(string key, string value);
        void Delete(string key);
    }

    /// <summary>
    /// Android has the value 0 and iOS the value 1, which are the C# defaults.
    /// </summary>
    public enum Platform
    {
        Android,
        iOS
    }
}

/*
 * Saves text contents to a named file and reads them back.
 */
namespace Cysarex.Pregnancy.Mobile.Core.PlatformServices
{
    public interface IFileService
    {
        void SaveToFile(string filename, string contents);
        string GetFileContents(string filename);
    }
}

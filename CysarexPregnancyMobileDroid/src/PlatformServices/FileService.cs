/*
 * Reads and writes whole text files by name, directly under App.DocumentsDirectory.
 */
using System.IO;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;

namespace Cysarex.Pregnancy.Mobile.Droid.PlatformServices
{
    public class FileService : IFileService
    {
        public string GetFileContents(string filename)
        {
            string filePath = GetFilePath(filename);

            // A missing file gives null rather than an exception.
            if (!File.Exists(filePath))
            {
                return null;
            }

            return File.ReadAllText(filePath);
        }

        public void SaveToFile(string filename, string contents)
        {
            // This creates the file, or replaces its contents if it already exists.
            File.WriteAllText(GetFilePath(filename), contents);
        }

        string GetFilePath(string filename)
        {
            return Path.Combine(App.DocumentsDirectory, filename);
        }
    }
}

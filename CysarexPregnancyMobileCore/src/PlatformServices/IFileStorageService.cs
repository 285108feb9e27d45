/*
 * Stores, locates, checks, deletes and reads files that are addressed either by a relative path or
 * by a container plus a file name.
 */
using System.IO;

namespace Cysarex.Pregnancy.Mobile.Core.PlatformServices
{
    public interface IFileStorageService
    {
        /// <summary>
        /// Writes the stream into the container under fileName and returns a string for the result.
        /// </summary>
        string Save(Stream content, string container, string fileName);
        string GetFullPath(string relativePath);
        string GetFullPath(string container, string fileName);
        bool FileExists(string container, string fileName);
        void Delete(string relativePath);
        void Delete(string container, string fileName);
        /// <summary>
        /// Takes only a container, so it acts on that container and not on a single file.
        /// </summary>
        void DeleteFromDirectory(string container);
        Stream Retrieve(string relativePath);
        Stream Retrieve(string container, string fileName);
    }
}

/*
 * Stores files under StorageDirectory, grouped by container subfolders, and identifies them by
 * relative paths such as "container/fileName". Save returns such a path, which Retrieve, Delete
 * and GetFullPath accept. Overloads that take a container build a full path first. Path.Combine
 * drops its first argument when a later one is rooted, so recombining an absolute path with
 * StorageDirectory leaves it unchanged.
 */
using System;
using System.IO;
using Environment = System.Environment;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;

namespace Cysarex.Pregnancy.Mobile.Droid.PlatformServices
{
    public class FileStorageService : IFileStorageService
    {
        /// <summary>
        /// This is virtual so a subclass can move all storage, since every method builds its paths
        /// from it.
        /// </summary>
        public virtual string StorageDirectory => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// The container folder is created if needed, and File.Create overwrites any existing file.
        /// Content is copied from its current position, and the stream is not disposed here.
        /// </summary>
        public string Save(Stream content, string container, string fileName)
        {
            var relativePath = Path.Combine(container, fileName);
            var fullpath = Path.Combine(StorageDirectory, relativePath);

            if (!Directory.Exists(Path.GetDirectoryName(fullpath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fullpath));
            }

            using (var fileStream = File.Create(fullpath))
            {
                content.CopyTo(fileStream);
            }

            return relativePath;
        }

        /// <summary>
        /// As a side effect, this creates the parent directory, so it also runs for files that do
        /// not exist.
        /// </summary>
        public string GetFullPath(string relativePath)
        {
            var fullpath = Path.Combine(StorageDirectory, relativePath);
            if (!Directory.Exists(Path.GetDirectoryName(fullpath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fullpath));
            }
            return fullpath;
        }

        /// <summary>
        /// Example: with container "a" and fileName "b.jpg", this builds StorageDirectory/a/b.jpg.
        /// That absolute path then passes through the other overload unchanged.
        /// </summary>
        public string GetFullPath(string container, string fileName)
        {
            var fullpath = Path.Combine(StorageDirectory, container, fileName);
            return GetFullPath(fullpath);

        }

        /// <summary>
        /// Because this goes through GetFullPath, checking for a file also creates its container
        /// folder.
        /// </summary>
        public bool FileExists(string container, string fileName)
        {
            var fullpath = GetFullPath(Path.Combine(container, fileName));
            return File.Exists(fullpath);
        }

        public void Delete(string relativePath)
        {
            var fullpath = Path.Combine(StorageDirectory, relativePath);
            if (File.Exists(fullpath))
            {
                File.Delete(fullpath);
            }
        }

        public void Delete(string container, string fileName)
        {
            var fullpath = Path.Combine(StorageDirectory, container, fileName);
            Delete(fullpath);
        }

        /// <summary>
        /// Only files directly in the container are deleted. Subfolders and the container itself
        /// remain.
        /// </summary>
        public void DeleteFromDirectory(string container)
        {
            var directory = Path.Combine(StorageDirectory, container);
            if (!Directory.Exists(directory)) return;
            var files = Directory.GetFiles(directory);
            foreach (var file in files)
            {
                if (File.Exists(file))
                    File.Delete(file);
            }
        }

        /// <summary>
        /// The file is copied into memory, so its handle is closed before returning. The stream is
        /// rewound so the caller reads from the start. A missing file makes File.OpenRead throw.
        /// </summary>
        public Stream Retrieve(string relativePath)
        {
            var fullpath = Path.Combine(StorageDirectory, relativePath);
            var memoryStream = new MemoryStream();
            using (var fileStream = File.OpenRead(fullpath))
            {
                fileStream.CopyTo(memoryStream);

            }
            memoryStream.Seek(0, SeekOrigin.Begin);
            return memoryStream;
        }

        public Stream Retrieve(string container, string fileName)
        {
            var fullpath = Path.Combine(StorageDirectory, container, fileName);
            return Retrieve(fullpath);
        }
    }
}

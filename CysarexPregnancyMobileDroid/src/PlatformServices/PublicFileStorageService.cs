/*
 * Roots all inherited file operations in appFolder on external storage, by overriding
 * StorageDirectory.
 */
using System.IO;
using Android.OS;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;

namespace Cysarex.Pregnancy.Mobile.Droid.PlatformServices
{
    public class PublicFileStorageService : FileStorageService, IPublicFileStorageService
    {
        private readonly string appFolder;

        public PublicFileStorageService(string appFolder)
        {
            this.appFolder = appFolder;
        }

        public override string StorageDirectory => Path.Combine(Environment.ExternalStorageDirectory.Path, appFolder);
    }
}

/*
 * Deletes every subdirectory of App.DocumentsDirectory, along with its contents. Files sitting
 * directly in that directory are kept.
 */
using System.IO;
using System.Linq;
using Envoc.Core.Common.Commands;
using Cysarex.Pregnancy.Mobile.Core.Features.Configuration;

namespace Cysarex.Pregnancy.Mobile.Droid.PlatformServices
{
    public class DeletePhotosCommandHandler : ICommandHandler<DeletePhotosCommand>
    {
        public CommandResultBase Execute(DeletePhotosCommand request)
        {
            // The list is built before deleting, so the enumeration is not affected by the
            // directories removed during the loop.
            var directories = Directory.EnumerateDirectories(App.DocumentsDirectory).ToList();
            foreach (var directory in directories) Directory.Delete(directory, true);
            return new CommandResultBase();
        }
    }
}

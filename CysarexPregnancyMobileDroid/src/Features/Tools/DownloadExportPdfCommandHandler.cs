/*
 * Sends an export to the API's PDF generation endpoint, saves the returned bytes to public file
 * storage and announces the saved path with a PdfDownloadedMessage. Execute blocks on the Post
 * task with Wait, and the success callback sets the captured success and filePath locals that are
 * checked afterward.
 */
namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools
{
    using System.IO;
    using Android.OS;
    using Core.Caching;
    using Core.Extensions;
    using Core.Features.Tools;
    using Core.Features.Tools.Logs;
    using Core.Network;
    using Core.PlatformServices;
    using Envoc.Core.Common.Commands;
    using Envoc.Core.Common.PubSub;

    public class DownloadExportPdfCommandHandler :
        ICommandHandler<DownloadExportPdfCommand>
    {
        private readonly IApiService apiService;
        private readonly IPublicFileStorageService publicFileStorageService;
        private readonly IMessenger messenger;

        public DownloadExportPdfCommandHandler(IApiService apiService, IPublicFileStorageService publicFileStorageService, IMessenger messenger)
        {
            this.messenger = messenger;
            this.publicFileStorageService = publicFileStorageService;
            this.apiService = apiService;

        }

        public CommandResultBase Execute(DownloadExportPdfCommand request)
        {
            bool success = false;
            string filePath = string.Empty;
            this.apiService
                .Post(
                "Pdf/Generate",
                request.Export,
                (byte[] result) =>
                {
                    // The bytes are copied into a stream and rewound to position 0 so that Save
                    // reads them from the start.
                    MemoryStream stream = new MemoryStream();
                    stream.Write(result, 0, result.Length);
                    stream.Position = 0;

                    filePath = this.publicFileStorageService.Save(stream, "export", request.Export.Filename);

                    success = true;
                })
                .Wait();

            // success stays false unless the callback ran; in that case an error result is
            // returned and no message is published.
            if (success)
            {
                this.messenger.Publish(new PdfDownloadedMessage(filePath));

                return new CommandResultBase();
            }

            return request.HasError(string.Empty, "Error downloading pdf.");
        }
    }
}

/*
 * Command carrying the Export to download as a PDF; unlike the other commands, its property can be
 * reassigned after construction.
 */
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Validation;
using Cysarex.Pregnancy.Shared.Tools;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
	[IgnoreValidation]
	public class DownloadExportPdfCommand : ICommand
    {
        public DownloadExportPdfCommand(Export export)
        {
            Export = export;
        }

        public Export Export { get; set; }
    }
}

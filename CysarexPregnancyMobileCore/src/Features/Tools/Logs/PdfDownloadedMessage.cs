/*
 * Carries a single read-only path string, set once at construction.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs
{
	public class PdfDownloadedMessage
	{
		public string Path { get; }

		public PdfDownloadedMessage(string path)
		{
			Path = path;
		}
	}
}

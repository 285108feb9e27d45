/*
 * Fixed image name and texts for a prenatal test log with no entries. ShowModal is true here,
 * unlike in the photo album empty states.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalTests
{
	public class PrenatalTestLogEmptyState : IEmptyState<PrenatalTest>
	{
		public string ImageName => "prenatalTestLog";
		public string Message => "Use this tool to capture test results and other important information from your prenatal visits.";
		public string ButtonText => "Add Prenatal Test Entry";
		public bool ShowModal => true;
	}
}

/*
 * Declares an empty class with no state; its only member is a parameterless constructor.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Medication
{
	public class ApprovedMedication
	{
		public ApprovedMedication()
		{ }
	}
}

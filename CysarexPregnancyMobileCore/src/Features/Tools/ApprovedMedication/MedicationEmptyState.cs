/*
 * Empty-state settings for the approved-medications tool: image name, explanatory message, button
 * text, and no modal.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.ApprovedMedication
{
    public class MedicationEmptyState : IEmptyState<Medication>
    {
        public string ImageName => "approvedMedications";

        /// <summary>
        /// Constant string for the Medication tool
        /// </summary>
        public string Message => "Use this tool to list medications and dosage recommendations that your doctor has approved for you to take.";

        public string ButtonText => "Go To Approved Medications";

        /// <summary>
        /// When false, the empty state does not open the add modal.
        /// </summary>
        public bool ShowModal => false;
    }
}

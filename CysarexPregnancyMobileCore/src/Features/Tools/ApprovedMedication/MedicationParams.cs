/*
 * Tab title strings for the approved medication tool, shared as constants.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.ApprovedMedication
{
    public static class MedicationParams
    {
        public const string DoctorsNoteTabName = "Doctor's Note";
        public const string LogTabName = "List of Medications";
    }
}

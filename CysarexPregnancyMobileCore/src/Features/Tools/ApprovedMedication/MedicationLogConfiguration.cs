/*
 * Log layout for medications, with a table titled "Approved Medications" and Name, Reason and
 * Instructions columns in that order.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.ApprovedMedication
{
    public class MedicationLogConfiguration : LogConfiguration<Medication>
    {
        public MedicationLogConfiguration() : base("Approved Medications")
        {
            AddColumn("Name", x => x.Name);
            AddColumn("Reason", x => x.Reason);
            AddColumn("Instructions", x => x.Instructions);
        }
    }
}

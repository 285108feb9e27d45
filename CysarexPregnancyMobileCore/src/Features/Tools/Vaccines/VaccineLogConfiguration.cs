/*
 * Defines the Family Vaccines export table: the member's name, the vaccine, and the date as a
 * local date string, left blank when no date was entered.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Vaccines
{
    public class VaccineLogConfiguration : LogConfiguration<Vaccine>
    {
        public VaccineLogConfiguration() : base("Family Vaccines")
        {
            AddColumn("Family Member", x => x.Name);
            AddColumn("Vaccine", x => x.VaccineName);
            AddColumn("Date", x => x.Date.HasValue ? x.Date.Value.ToLocalDateString() : string.Empty);
        }
    }
}

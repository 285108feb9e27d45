/*
 * Lifestyle change log table with date, title and description columns. The date passes through
 * ToLocalDateString, and the other two columns are shown as stored.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Lifestyle
{
    public class LifestyleChangeLogConfiguration : LogConfiguration<LifestyleChange>
    {
        public LifestyleChangeLogConfiguration()
            : base("Healthy Lifestyle Changes")
        {
            AddColumn("Date", x => x.Date.ToLocalDateString());
            AddColumn("Title", x => x.Title);
            AddColumn("Description", x => x.Description);
        }
    }
}

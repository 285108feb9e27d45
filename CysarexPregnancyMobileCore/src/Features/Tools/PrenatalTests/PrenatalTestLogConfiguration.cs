/*
 * Lays out the prenatal test log as date, test and result columns. An entry without a date shows
 * an empty date cell, so Date.Value is never read when it is null.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalTests
{
	public class PrenatalTestLogConfiguration : LogConfiguration<PrenatalTest>
	{
		public PrenatalTestLogConfiguration()
			: base("Prenatal Test Log")
		{
			AddColumn("Date", x => x.Date.HasValue ? x.Date.Value.ToLocalDateString() : string.Empty);
			AddColumn("Test", x => x.TestName);
			AddColumn("Result", x => x.Result);
		}
	}
}

/*
 * Command carrying the prenatal visit to save, held by reference in a read-only property set at
 * construction.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class SavePrenatalVisitCommand : ICommand
	{
		public SavePrenatalVisitCommand(PrenatalVisit prenatalVisit)
		{
			PrenatalVisit = prenatalVisit;
		}

		public PrenatalVisit PrenatalVisit { get; }
	}
}

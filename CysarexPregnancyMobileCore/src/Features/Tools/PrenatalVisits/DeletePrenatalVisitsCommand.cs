/*
 * Command that carries a single settable StartWeek value, given at construction.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{
	public class DeletePrenatalVisitsCommand : ICommand
	{
		public DeletePrenatalVisitsCommand(int startWeek)
		{
			StartWeek = startWeek;
		}

		public int StartWeek { get; set; }
	}
}

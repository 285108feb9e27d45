/*
 * Carries one weight log entry to be saved by the handler for this command.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker
{
    public class SaveWeightLogCommand : ICommand
    {
        public SaveWeightLogCommand(WeightLog weightLog)
        {
            WeightLog = weightLog;
        }

        public WeightLog WeightLog { get; }
    }
}

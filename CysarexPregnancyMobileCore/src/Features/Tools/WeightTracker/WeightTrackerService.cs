/*
 * Keeps the weight logs last fetched through the mediator and turns them into the tracker's
 * labels: the latest weight, the first log as the weight before pregnancy, and the change between
 * them. The list starts empty, so until LoadWeightLogs runs, and whenever there are no logs, every
 * label reads "N/A". First and last follow the order in which the query returns the logs.
 */
using System.Collections.Generic;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker
{
    /// <summary>
    /// The labels of the weight tracker, from the logs last loaded: the first log is the weight before pregnancy
    /// </summary>
    public class WeightTrackerService
    {
        private readonly IAsyncMediator mediator;
        private List<WeightLog> logs = new List<WeightLog>();

        public WeightTrackerService(IAsyncMediator mediator)
        {
            this.mediator = mediator;
        }

        public void LoadWeightLogs()
        {
            logs = mediator.Request(new GetItemsQuery<WeightLog>());
        }

        public string GetLastLabel()
        {
            return logs.Any() ? FormatWeight(logs.Last().Amount) : "N/A";
        }

        public string GetStatusLabel()
        {
            if (!logs.Any())
            {
                return "N/A";
            }

            // A first log of 140 and a last of 152.5 give "+12.5 lbs"; with a single log the
            // change is 0 and shows "0 lbs".
            var change = logs.Last().Amount - logs.First().Amount;
            return (change > 0 ? "+" : string.Empty) + FormatWeight(change);
        }

        public string GetPrePregnancyWeightLabel()
        {
            return logs.Any() ? FormatWeight(logs.First().Amount) : "N/A";
        }

        public static string FormatWeight(decimal amount)
        {
            return $"{amount:0.#} lbs";
        }
    }
}

/*
 * Saves a weight log, then reloads every log ordered by recorded date and stores each entry's
 * change from the entry before it.
 */
using System;
using System.Linq;
using AutoMapper;
using Envoc.Core.Common.Commands;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker
{
    public class SaveWeightLogCommandHandler : ICommandHandler<SaveWeightLogCommand>
    {
        readonly IDbContext context;

        public SaveWeightLogCommandHandler(IDbContext context)
        {
            this.context = context;
        }

        public CommandResultBase Execute(SaveWeightLogCommand request)
        {
            context.Save(request.WeightLog);

            // Recomputing over all logs keeps the changes consistent when the new entry is dated
            // between existing ones.
            var logs = context.Set<WeightLog>().OrderBy(x => x.DateRecorded).ToList();

            for (int i = 0; i < logs.Count(); i++)
            {
                // The earliest entry has no predecessor, so its AmountChanged is left as it was.
                if (i == 0) continue;

                var log = logs[i];
                var logBefore = logs.ElementAtOrDefault(i - 1);

                if (logBefore != null)
                {
                    // For example, 150 followed by 152.5 gives 2.5, and a loss gives a negative
                    // value.
                    log.AmountChanged = log.Amount - logBefore.Amount;
                    context.Save(log);
                }

            }

            return new CommandResultBase();
        }
    }
}

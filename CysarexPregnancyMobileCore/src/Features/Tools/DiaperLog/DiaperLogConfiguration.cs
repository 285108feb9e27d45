/*
 * Defines the diaper log table. When there is more than one baby, it also adds a filter per baby
 * name so entries can be viewed per child. Names for the filters come from GetBabyNamesQuery
 * through the mediator at construction, while the Baby column reruns the query handler for each
 * row it renders.
 */
using System.Collections.Generic;

using Envoc.Core.Common.Queries;

using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class DiaperLogConfiguration : LogConfiguration<DiaperChange>
    {
        private readonly List<string> babyNames;

        private readonly IQueryHandler<GetBabyNamesQuery, List<string>> getBabyNamesQueryHandler;

        public DiaperLogConfiguration(IAsyncMediator mediator, IQueryHandler<GetBabyNamesQuery, List<string>> getBabyNamesQueryHandler)
            : base("Diaper Log")
        {
            this.getBabyNamesQueryHandler = getBabyNamesQueryHandler;

            AddColumn("Date", x => x.Date.ToLocalDateString());
            AddColumn("Time", x => x.Date.ToLocalTimeString());
            AddColumn("Type", x => x.Type);
            AddColumn("Baby", x => this.GetBabyNameByInt(x.Baby));

            // With one baby no names are loaded, and a single default filter matches index 0.
            if (App.User.NumberOfBabies > 1)
            {
                babyNames = mediator.Request(new GetBabyNamesQuery());

                // Only indexes 0, 1 and 2 get a filter; the first is on by default and the others
                // start off.
                for (int i = 0; i < babyNames.Count; i++)
                {
                    if (i == 0)
                    {
                        // first baby, which is at 0
                        AddFilter(babyNames[i], x => x.Baby == 0, true);
                    }
                    if (i == 1)
                    {
                        // second baby, which is at 1
                        AddFilter(babyNames[i], x => x.Baby == 1, false);
                    }
                    else if (i == 2)
                    {
                        // third baby, which is at 2
                        AddFilter(babyNames[i], x => x.Baby == 2, false);
                    }
                }
            }
            else
            {
                AddFilter("Default", x => x.Baby == 0, true);
            }
        }

        private string GetBabyNameByInt(int baby)
        {
            // Runs the query afresh on each call and indexes its result directly. A Baby value
            // past the end of the name list makes the indexer throw instead of showing a blank
            // cell.
            return this.getBabyNamesQueryHandler.Execute(new GetBabyNamesQuery())[baby];
        }

        private string GetBabyName(DiaperChange diaperChange)
        {
            if (diaperChange.Baby < 0 || diaperChange.Baby > babyNames.Count - 1)
            {
                return string.Empty;
            }

            return babyNames[diaperChange.Baby];
        }
    }
}

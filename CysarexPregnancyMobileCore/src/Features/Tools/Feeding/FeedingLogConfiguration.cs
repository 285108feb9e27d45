/*
 * Defines the feeding log table: five columns (date, start time, amount, method and baby) plus one
 * filter per baby. Bottle and breast sessions are formatted differently, depending on
 * IsBottleSession. Baby names come from two places. The mediator query runs once in the
 * constructor to build the filters, and the injected query handler runs again for each row's Baby
 * column.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding                                                                                                                    
{
    public class FeedingLogConfiguration : LogConfiguration<FeedingSession>
    {
        /// <summary>
        /// Set only when the user has more than one baby; otherwise it stays null.
        /// </summary>
        private readonly List<string> babyNames;
        private readonly IQueryHandler<GetBabyNamesQuery, List<string>> getBabyNamesQueryHandler;

        public FeedingLogConfiguration(IAsyncMediator mediator, IQueryHandler<GetBabyNamesQuery, List<string>> getBabyNamesQueryHandler) : base("Feeding Log")
        {
            this.getBabyNamesQueryHandler = getBabyNamesQueryHandler;
            AddColumn("Date", TimedSessionLogFormatter.DateColumn);
            AddColumn("Time", TimedSessionLogFormatter.StartTimeColumn);
            AddColumn("Amount", BuildAmountText());
            AddColumn("Method", BuildMethodText());
            // The stored Baby value is used as a zero-based index into the list of names.
            AddColumn("Baby", x => GetBabyNameByInt(x.Baby));

            // With several babies, only the first name's filter is passed true. Only the first
            // three names get filters, because the loop matches just indices 0 to 2. A single-baby
            // user gets one 'Default' filter on index 0.
            if (App.User.NumberOfBabies > 1)
            {
                babyNames = mediator.Request(new GetBabyNamesQuery());
                for (var i = 0; i < babyNames.Count; i++)
                {
                    if (i == 0)
                    {
                        AddFilter(babyNames[i], x => x.Baby == 0, true);
                    }

                    if (i == 1)
                    {
                        AddFilter(babyNames[i], x => x.Baby == 1, false);
                    }
                    else if (i == 2)
                    {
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
            // Runs the names query on every call and indexes the result, so a Baby value of 1
            // shows the second name. A value at or beyond the list's count makes the List indexer
            // throw ArgumentOutOfRangeException.
            return getBabyNamesQueryHandler.Execute(new GetBabyNamesQuery())[baby];
        }

        /// <summary>
        /// Bottle sessions show AmountBottle unchanged. Breast sessions show three lines: for
        /// example, 5 left and 7 right minutes give 'Left: 5m', 'Right: 7m' and 'Total: 12m'. Each
        /// line, including the last, ends in a newline.
        /// </summary>
        private Func<FeedingSession, string> BuildAmountText()
        {
            return x =>
            {
                if (x.IsBottleSession)
                {
                    return x.AmountBottle;
                }
                else
                {
                    var outputBuilder = new StringBuilder();
                    outputBuilder.AppendLine($"Left: {x.MinutesLeftBreast}m");
                    outputBuilder.AppendLine($"Right: {x.MinutesRightBreast}m");
                    outputBuilder.AppendLine($"Total: {(x.MinutesLeftBreast + x.MinutesRightBreast)}m");
                    return outputBuilder.ToString();
                }
            };
        }

        /// <summary>
        /// Bottle sessions show FirstSource. Breast sessions show the first and last sources with
        /// every 'Breast' substring removed, so 'Left Breast' becomes 'Left '. A null source leaves
        /// just 'Start: ' or 'End: ' on its line.
        /// </summary>
        private Func<FeedingSession, string> BuildMethodText()
        {
            return x =>
            {
                if (x.IsBottleSession)
                {
                    return x.FirstSource;
                }
                else
                {
                    var outputBuilder = new StringBuilder();
                    outputBuilder.AppendLine("Start: " + x.FirstSource?.Replace("Breast", string.Empty));
                    outputBuilder.AppendLine("End: " + x.LastSource?.Replace("Breast", string.Empty));
                    return outputBuilder.ToString();
                }
            };
        }
    }
}

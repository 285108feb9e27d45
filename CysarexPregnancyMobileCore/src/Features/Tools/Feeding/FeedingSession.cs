/*
 * Stored feeding record for breast or bottle sessions, plus the fixed source labels the feeding
 * form offers. A new session's Start defaults to thirty minutes before now in UTC, so a manual
 * entry begins as a half-hour-old feed. End stays null until set, and lists sort by Start.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using Envoc.Core.Common.Data;

using SQLite;

using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding
{
    //Model / Table definition
    public class FeedingSession : ISortableIdentifiable<FeedingSession>, ITimedSession
    {
        public FeedingSession()
        {
            Start = DateTime.UtcNow.AddMinutes(-30);
        }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public bool IsBottleSession { get; set; }
        public DateTime Start { get; set; }
        public DateTime? End { get; set; }
        public int Baby { get; set; }
        public string FirstSource { get; set; }
        public string LastSource { get; set; }
        /// <summary>
        /// Per-breast pause times and tick counts are stored alongside the minute fields the form
        /// edits; nothing in this type keeps them in step.
        /// </summary>
        public DateTime? PausedLeftBreast { get; set; }
        public DateTime? PausedRightBreast { get; set; }
        public long? TicksLeftBreast { get; set; }
        public long? TicksRightBreast { get; set; }
        public double MinutesLeftBreast { get; set; }
        public double MinutesRightBreast { get; set; }
        public string AmountBottle { get; set; }
        public string Notes { get; set; }
        public bool FedOnBothSides { get; set; }
        public bool IsPaused { get; set; }

        public Expression<Func<FeedingSession, object>> DefaultOrderBy => x => x.Start;
    }

    public static class FeedingSessionSource
    {
        public const string LeftBreast = "Left Breast";
        public const string RightBreast = "Right Breast";
        public const string BottleBreastmilk = "Bottle (Breastmilk)";
        public const string BottleFormula = "Bottle (Formula)";
        public const string BottleBoth = "Bottle (Both)";

        /// <summary>
        /// Each access builds a new list, so a caller can change it without affecting the constants
        /// or other callers.
        /// </summary>
        public static List<string> BreastFeedingSources => new List<string>() { LeftBreast, RightBreast };
        public static List<string> BottleFeedingSources => new List<string>() { BottleBreastmilk, BottleFormula, BottleBoth };
    }
}

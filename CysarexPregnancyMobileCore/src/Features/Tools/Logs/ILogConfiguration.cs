/*
 * Describes how a log table of T items is set up: a title, its columns, its filters and the
 * selected filter, and three row predicates.
 */
using System;
using System.Collections.Generic;
using Envoc.Core.Common.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs
{
    /// <summary>
    /// T must be a reference type that implements IIdentifiable and has a public parameterless
    /// constructor.
    /// </summary>
    public interface ILogConfiguration<T> where T : class, IIdentifiable, new()
    {
        string Title { get; set; }
        List<LogColumnConfiguration<T>> Columns { get; set; }
        List<LogFilter<T>> Filters { get; set; }
        LogFilter<T> AppliedFilter { get; set; }

        Func<T, bool> RowHasWarningWhen { get; set; }
        Func<T, bool> BoldWhen { get; set; }
        Func<T, bool> StrikeWhen { get; set; }
    }
}

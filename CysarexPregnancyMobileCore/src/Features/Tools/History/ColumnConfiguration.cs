/*
 * Pairs a log column header with the function that turns one record into that column's text.
 */
using System;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.History
{
    public class ColumnConfiguration<T> where T : class, Envoc.Core.Common.Data.IIdentifiable, new()
    {
        public string Header { get; set; }
        public Func<T, string> GetValue { get; set; }
    }
}

/*
 * Describes a tabular log for one record type: a title, an ordered list of columns that each turn
 * a record into a cell string, and a list of named filters. Subclasses fill these in their
 * constructors through AddColumn and AddFilter. Both append to their list, so the order of those
 * calls sets the column order and the filter order. AddFilter can also mark one filter as the one
 * applied first.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits;
using System;
using System.Linq.Expressions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs
{
	public class LogColumnConfiguration<T> where T : class, IIdentifiable, new()
	{
		public string Header { get; }

		public Func<T, string> CellFn { get; }

		public LogColumnConfiguration(
			string header,
			Func<T, string> cellFn)
		{
			Header = header;
			CellFn = cellFn;
		}
	}

	public abstract class LogConfiguration<T> : ILogConfiguration<T> where T : class, IIdentifiable, new()
	{
		protected LogConfiguration(string title)
		{
			Title = title;
			Columns = new List<LogColumnConfiguration<T>>();
			Filters = new List<LogFilter<T>>();
		}

		public string Title { get; set; }
		public List<LogColumnConfiguration<T>> Columns { get; set; }
		public List<LogFilter<T>> Filters { get; set; }
		/// <summary>
		/// Stays null unless some AddFilter call passes isDefault as true; a later default call
		/// replaces an earlier one.
		/// </summary>
		public LogFilter<T> AppliedFilter { get; set; }
		public Func<T, bool> RowHasWarningWhen { get; set; }
		public Func<T, bool> BoldWhen { get; set; }
		public Func<T, bool> StrikeWhen { get; set; }

		protected void AddColumn(string header, Func<T, string> cellFn)
		{
			Columns.Add(new LogColumnConfiguration<T>(header, cellFn));
		}

		protected void AddFilter(
			string name,
			Expression<Func<T, bool>> predicate,
			bool isDefault = false)
		{
			var filter = new LogFilter<T>(name, predicate);
			Filters.Add(filter);

			if (isDefault)
				AppliedFilter = filter;
		}

	}
}

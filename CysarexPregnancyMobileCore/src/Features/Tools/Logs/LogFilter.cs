/*
 * Pairs a display name with a filter condition over records. The condition is kept as an
 * expression tree rather than a delegate, so it must be compiled before it can run in memory.
 */
using System;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits;
using System.Linq.Expressions;
using Envoc.Core.Common.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs
{
	public class LogFilter<T> where T : class, IIdentifiable, new()
	{
		public LogFilter(
			string name,
			Expression<Func<T, bool>> predicate)
		{
			Name = name;
			Predicate = predicate;
		}

		public string Name { get; }
		public Expression<Func<T, bool>> Predicate { get; }
	}
}

/*
 * An identifiable entity that supplies a default ordering expression over type T.
 */
using Envoc.Core.Common.Data;
using System;
using System.Linq.Expressions;

namespace Cysarex.Pregnancy.Mobile.Core.Data
{
    public interface ISortableIdentifiable<T> : IIdentifiable
        where T : class
    {
        Expression<Func<T, object>> DefaultOrderBy { get; }
    }
}

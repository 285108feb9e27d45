/*
 * Generic queries over the stored rows of any entity type T, each with a handler that reads
 * through the injected database context. They return the first match of a predicate, all matches
 * in T's default order, whether any row exists, and the row with the highest Id. Predicates are
 * passed as expressions, so the context's set can take them directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Envoc.Core.Common.Data;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    /// <summary>
    /// The first item of T that matches the predicate, or null
    /// </summary>
    public class GetItemQuery<T> : IQuery<T> where T : class, IIdentifiable, new()
    {
        public GetItemQuery(Expression<Func<T, bool>> predicate)
        {
            Predicate = predicate;
        }

        public Expression<Func<T, bool>> Predicate { get; }
    }

    public class GetItemQueryHandler<T> : IQueryHandler<GetItemQuery<T>, T> where T : class, IIdentifiable, new()
    {
        private readonly IDbContext context;

        public GetItemQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public T Execute(GetItemQuery<T> request)
        {
            // Gives null when nothing matches; no order is applied before the first match is
            // taken.
            return context.Set<T>().FirstOrDefault(request.Predicate);
        }
    }

    /// <summary>
    /// The items of T that match the predicate (all when it is null), in T's default order
    /// </summary>
    public class GetItemsQuery<T> : IQuery<List<T>> where T : class, ISortableIdentifiable<T>, new()
    {
        public GetItemsQuery(Expression<Func<T, bool>> predicate = null)
        {
            Predicate = predicate;
        }

        public Expression<Func<T, bool>> Predicate { get; }
    }

    public class GetItemsQueryHandler<T> : IQueryHandler<GetItemsQuery<T>, List<T>> where T : class, ISortableIdentifiable<T>, new()
    {
        private readonly IDbContext context;

        public GetItemsQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public List<T> Execute(GetItemsQuery<T> request)
        {
            var items = context.Set<T>();
            if (request.Predicate != null)
            {
                // Filtering happens before ordering and only when a predicate was given, so a null
                // predicate returns every row.
                items = items.Where(request.Predicate);
            }
            // A throwaway T is made only to read its DefaultOrderBy; PumpTrackerSession, for
            // example, orders by Start, earliest first.
            return items.OrderBy(new T().DefaultOrderBy).ToList();
        }
    }

    /// <summary>
    /// Takes no predicate, so it asks about every row of T.
    /// </summary>
    public class HasAnyItemsQuery<T> : IQuery<bool> where T : class, IIdentifiable, new()
    {
    }

    public class HasAnyItemsQueryHandler<T> : IQueryHandler<HasAnyItemsQuery<T>, bool> where T : class, IIdentifiable, new()
    {
        private readonly IDbContext context;

        public HasAnyItemsQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public bool Execute(HasAnyItemsQuery<T> request)
        {
            // Checks for existence without loading the rows into a list.
            return context.Set<T>().Any();
        }
    }

    /// <summary>
    /// The session of T stored last (highest Id), or null
    /// </summary>
    public class GetLatestSessionQuery<T> : IQuery<T> where T : class, IIdentifiable, new()
    {
    }

    public class GetLatestSessionQueryHandler<T> : IQueryHandler<GetLatestSessionQuery<T>, T> where T : class, IIdentifiable, new()
    {
        private readonly IDbContext context;

        public GetLatestSessionQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public T Execute(GetLatestSessionQuery<T> request)
        {
            // The shown entities use auto-increment Ids, so the highest Id is the row inserted
            // last; the result is null when the set is empty.
            return context.Set<T>().OrderByDescending(x => x.Id).FirstOrDefault();
        }
    }
}

// Stands in for the app maker's Envoc.Core.Common library (not served anywhere): queries.
namespace Envoc.Core.Common.Queries
{
    public interface IQuery<TResult>
    {
    }

    public interface IQueryHandler<TQuery, TResult> where TQuery : IQuery<TResult>
    {
        TResult Execute(TQuery request);
    }
}

/*
 * Declares two mediator contracts that send commands and queries and pass results to callbacks.
 */
using System;
using System.Threading.Tasks;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Mediator;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Caching;

namespace Cysarex.Pregnancy.Mobile.Core.Mediator
{
    /// <summary>
    /// Extends IMediator with async calls. Only the non-generic ExecuteAsync has an optional
    /// handler; the generic ExecuteAsync and RequestAsync must be given one.
    /// </summary>
    public interface IAsyncMediator : IMediator
    {
        Task ExecuteAsync(ICommand commandRequest, Action<CommandResultBase> successHandler = null);

        Task ExecuteAsync<TResult>(ICommand<TResult> commandRequest, Action<CommandResultBase<TResult>> successHandler);

        Task RequestAsync<TResult>(IQuery<TResult> queryRequest, Action<TResult> successHandler);
    }

    /// <summary>
    /// Has no base interface. Its success actions are optional, Request can use a cache option that
    /// defaults to Never, and Upload sends a byte array with a file name.
    /// </summary>
    public interface IHttpMediator
    {
        Task Execute(ICommand commandRequest, Action successAction = null);

        Task Execute<TResult>(ICommand<TResult> commandRequest, Action<TResult> successAction = null);

        Task Request<TResult>(IQuery<TResult> queryRequest, Action<TResult> successAction = null,
            CacheRetrievalOption cacheOption = CacheRetrievalOption.Never, TimeSpan? cacheDuration = null);

        Task Upload<TResult>(ICommand<TResult> commandRequest, byte[] file, string fileName,
            Action<TResult> successAction = null);
    }
}

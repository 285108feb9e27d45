/*
 * Wraps the synchronous ReflectionMediator so commands and queries run on a separate task, and an
 * optional callback receives the result once it completes.
 */
using System;
using System.Threading.Tasks;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Mediator;
using Envoc.Core.Common.Queries;

namespace Cysarex.Pregnancy.Mobile.Core.Mediator
{
    public class AsyncMediator : ReflectionMediator, IAsyncMediator
    {
        public AsyncMediator(Func<Type, object> getHandler) : base(getHandler)
        {
        }

        public async Task ExecuteAsync(ICommand commandRequest, Action<CommandResultBase> successHandler = null)
        {
            // Execute runs inside a task from the factory; any exception it throws surfaces at
            // this await, and the callback is then skipped.
            var result = await Task<CommandResultBase>.Factory.StartNew(() =>
            {
                return Execute(commandRequest);
            });

            // When the result is null or no handler is given, the callback is simply not invoked
            // and nothing is reported.
            if(result != null && successHandler != null)
            {
                successHandler(result);
            }
        }

        public async Task ExecuteAsync<TResult>(ICommand<TResult> commandRequest, Action<CommandResultBase<TResult>> successHandler = null)
        {
            var result = await Task.Factory.StartNew(() =>
            {
                return Execute<TResult>(commandRequest);
            });

            if(result != null && successHandler != null)
            {
                successHandler(result);
            }
        }

        public async Task RequestAsync<TResult>(IQuery<TResult> queryRequest, Action<TResult> successHandler = null)
        {
            var result = await Task<TResult>.Factory.StartNew(() =>
            {
                return Request(queryRequest);
            });

            // For value-type results such as int this null check always passes, so the handler
            // runs even for zero.
            if(result != null && successHandler != null)
            {
                successHandler(result);
            }
        }
    }
}

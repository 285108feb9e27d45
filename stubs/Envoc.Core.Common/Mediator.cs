// Stands in for the app maker's Envoc.Core.Common library (not served anywhere): the mediator that finds
// the handler of a request's runtime type through the given resolver and runs it.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Queries;

namespace Envoc.Core.Common.Mediator
{
    public interface IMediator
    {
        CommandResultBase Execute(ICommand command);

        CommandResultBase<TResult> Execute<TResult>(ICommand<TResult> command);

        TResult Request<TResult>(IQuery<TResult> query);
    }

    public class ReflectionMediator : IMediator
    {
        private readonly Func<Type, object> getHandler;

        public ReflectionMediator(Func<Type, object> getHandler)
        {
            this.getHandler = getHandler;
        }

        public CommandResultBase Execute(ICommand command)
        {
            return (CommandResultBase)Run(typeof(ICommandHandler<>).MakeGenericType(command.GetType()), command);
        }

        public CommandResultBase<TResult> Execute<TResult>(ICommand<TResult> command)
        {
            return (CommandResultBase<TResult>)Run(typeof(ICommandHandler<,>).MakeGenericType(command.GetType(), typeof(TResult)), command);
        }

        public TResult Request<TResult>(IQuery<TResult> query)
        {
            return (TResult)Run(typeof(IQueryHandler<,>).MakeGenericType(query.GetType(), typeof(TResult)), query);
        }

        private object Run(Type handlerType, object request)
        {
            var handler = getHandler(handlerType);
            try
            {
                return handlerType.GetMethod("Execute").Invoke(handler, new[] { request });
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}

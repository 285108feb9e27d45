// Stands in for the app maker's Envoc.Core.Common library (not served anywhere): commands and their results.
using System.Collections.Generic;
using System.Linq;
using Envoc.Core.Common.Validation;

namespace Envoc.Core.Common.Commands
{
    public interface ICommandInstance
    {
    }

    public interface ICommand : ICommandInstance
    {
    }

    public interface ICommand<TResult> : ICommandInstance
    {
    }

    public interface ICommandHandler<TCommand> where TCommand : ICommand
    {
        CommandResultBase Execute(TCommand request);
    }

    public interface ICommandHandler<TCommand, TResult> where TCommand : ICommand<TResult>
    {
        CommandResultBase<TResult> Execute(TCommand request);
    }

    public class CommandResultBase
    {
        public List<ValidationError> Errors { get; set; } = new List<ValidationError>();

        public bool HasErrors => Errors != null && Errors.Any();

        public CommandResultBase<T> ConvertTo<T>()
        {
            return new CommandResultBase<T> { Errors = Errors };
        }
    }

    public class CommandResultBase<T> : CommandResultBase
    {
        public T Result { get; set; }
    }
}

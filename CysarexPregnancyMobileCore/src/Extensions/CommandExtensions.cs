/*
 * Builds failed command results that carry a single ValidationError, as
 * ClassDetailsMarkupCommandHandler does when a layout is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Validation;

namespace Cysarex.Pregnancy.Mobile.Core.Extensions
{
    public static class CommandExtensions
    {
        /// <summary>
        /// The command is not read; it only enables extension syntax on any ICommandInstance. No
        /// attempted value is recorded.
        /// </summary>
        public static CommandResultBase HasError<T>(this T command, string propertyName, string errorMessage, object customState = null) where T : ICommandInstance
        {
            // Only Errors is set, so callers convert the result with ConvertTo when they need a
            // typed result.
            return new CommandResultBase
            {
                Errors = new List<ValidationError>()
                {
                    new ValidationError(propertyName, errorMessage, null, customState)
                }
            };
        }

        /// <summary>
        /// Evaluates the expression against the command so the error records the value that was
        /// checked.
        /// </summary>
        public static CommandResultBase HasError<T, TResult>(this T command, Expression<Func<T, TResult>> propertyExpression,
            string errorMessage, object customState = null) where T : ICommandInstance
        {
            var propertyName = ((MemberExpression)propertyExpression.Body).Member.Name;
            var propertyValue = propertyExpression.Compile().Invoke(command);

            return new CommandResultBase
            {
                Errors = new List<ValidationError>()
                {
                    new ValidationError(propertyName, errorMessage, propertyValue, customState)
                }
            };
        }
    }
}

/*
 * Wraps any value as the Result of a new CommandResultBase<T> with no errors set.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Extensions
{
    public static class ClassExtensions
    {
        public static CommandResultBase<T> AsResult<T>(this T value)
        {
            return new CommandResultBase<T> { Result = value };
        }
    }
}

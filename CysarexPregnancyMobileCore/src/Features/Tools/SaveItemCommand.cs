/*
 * Carries one item of any stored type to the generic save handler; the command is marked
 * IgnoreValidation.
 */
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Data;
using Envoc.Core.Common.Validation;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
	[IgnoreValidation]
    public class SaveItemCommand<T> : ICommand where T : class, IIdentifiable, new()
	{
		public SaveItemCommand(T item)
		{
			Item = item;
		}

		public T Item { get; }
	}
}

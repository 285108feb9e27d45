/*
 * Parameterless command asking for every stored item of type T to be deleted, with validation
 * bypassed.
 */
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Data;
using Envoc.Core.Common.Validation;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
	[IgnoreValidation]
    public class DeleteAllItemsCommand<T> : ICommand where T : class, IIdentifiable, new()
	{
	}
}

/*
 * Command carrying a list of entities of type T to delete together; the list reference is stored
 * as given, not copied.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Data;
using Envoc.Core.Common.Validation;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
	[IgnoreValidation]
    public class DeleteSpecificBabyItemsCommand<T> : ICommand where T : class, IIdentifiable, new()
	{
		public DeleteSpecificBabyItemsCommand(List<T> items)
		{
			Items = items;
		}

		public List<T> Items { get; }
	}
}

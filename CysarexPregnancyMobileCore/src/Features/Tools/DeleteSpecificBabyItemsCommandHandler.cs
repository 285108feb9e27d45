/*
 * Handles DeleteSpecificBabyItemsCommand by deleting each listed item, one at a time, through the
 * injected context, then returning an empty result.
 */
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Data;
using Envoc.Core.Common.Validation;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    public class DeleteSpecificBabyItemsCommandHandler<T> : ICommandHandler<DeleteSpecificBabyItemsCommand<T>> where T : class, IIdentifiable, new()
    {
        private readonly IDbContext context;

        public DeleteSpecificBabyItemsCommandHandler(IDbContext context)
        {
            this.context = context;
        }

        public CommandResultBase Execute(DeleteSpecificBabyItemsCommand<T> request)
        {
			// An empty list deletes nothing and still returns a result; a null list makes the
			// foreach throw a NullReferenceException.
			foreach(var item in request.Items)
            {
				context.Delete(item);
			}

			return new CommandResultBase();
		}
	}
}

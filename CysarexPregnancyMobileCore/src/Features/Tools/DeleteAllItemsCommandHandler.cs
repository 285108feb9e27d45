/*
 * Handles DeleteAllItemsCommand by passing the entity type to the injected context's DeleteAll
 * call and returning an empty result. The command carries no data, so the type argument T alone
 * decides which items are removed.
 */
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Data;
using Envoc.Core.Common.Validation;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    public class DeleteAllItemsCommandHandler<T> : ICommandHandler<DeleteAllItemsCommand<T>> where T : class, IIdentifiable, new()
    {
        private readonly IDbContext context;

        public DeleteAllItemsCommandHandler(IDbContext context)
        {
            this.context = context;
        }

        public CommandResultBase Execute(DeleteAllItemsCommand<T> request)
        {
            context.DeleteAll<T>();

			return new CommandResultBase();
		}
	}
}

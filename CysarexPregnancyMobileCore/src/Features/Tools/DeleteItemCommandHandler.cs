/*
 * Handles DeleteItemCommand by passing the wrapped item straight to the injected context's Delete
 * and returning an empty result. How the stored row is matched, and what happens if it is absent,
 * is left to the context.
 */
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Data;
using Envoc.Core.Common.Validation;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    public class DeleteItemCommandHandler<T> : ICommandHandler<DeleteItemCommand<T>> where T : class, IIdentifiable, new()
    {
        private readonly IDbContext context;

        public DeleteItemCommandHandler(IDbContext context)
        {
            this.context = context;
        }

        public CommandResultBase Execute(DeleteItemCommand<T> request)
        {
            context.Delete(request.Item);

			return new CommandResultBase();
		}
	}
}

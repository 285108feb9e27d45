/*
 * Saves any item through the database context and returns a new result. The handler adds no errors
 * of its own, and whether the row is inserted or updated is left to the context.
 */
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Data;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    public class SaveItemCommandHandler<T> : ICommandHandler<SaveItemCommand<T>> where T : class, IIdentifiable, new()
    {
        private readonly IDbContext context;

        public SaveItemCommandHandler(IDbContext context)
        {
            this.context = context;
        }

        public CommandResultBase Execute(SaveItemCommand<T> request)
        {
            context.Save(request.Item);

			return new CommandResultBase();
		}
	}
}

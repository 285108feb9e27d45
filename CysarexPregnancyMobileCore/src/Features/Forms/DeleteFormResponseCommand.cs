/*
 * Removes a saved form response for a key while leaving the default response for that key in
 * place.
 */
using Envoc.Core.Common.Commands;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
	public class DeleteFormResponseCommand : ICommand
	{
		public string Key { get; }
		public DeleteFormResponseCommand(string key)
		{
			Key = key;
		}
	}

	public class DeleteFormResponseCommandHandler : ICommandHandler<DeleteFormResponseCommand>
	{
		private readonly IDbContext context;
		public DeleteFormResponseCommandHandler(IDbContext context)
		{
			this.context = context;
		}

		public CommandResultBase Execute(DeleteFormResponseCommand request)
		{
			// The IsDefault filter means a key that has only a default response finds nothing, so
			// the default survives; only the first non-default match is removed.
			var existingFormResponse = context.Set<FormResponse>().FirstOrDefault(x => !x.IsDefault && x.Key == request.Key);

			// Finding nothing is not an error, and the same kind of result is returned either way.
			if (existingFormResponse != null)
			{
				context.Delete<FormResponse>(existingFormResponse);
			}

			return new CommandResultBase();
		}
	}
}

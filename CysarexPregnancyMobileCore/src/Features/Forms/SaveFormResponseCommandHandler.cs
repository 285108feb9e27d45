/*
 * Saves one form answer as an insert or an update, keyed by the question key and IsDefault
 * together, so a default and a user value for the same key live in separate rows.
 */
using System.Linq;
using Envoc.Core.Common.Commands;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    /// <inheritdoc />
    public class SaveFormResponseCommandHandler : ICommandHandler<SaveFormResponseCommand>
    {
        private readonly IDbContext context;

        public SaveFormResponseCommandHandler(IDbContext context)
        {
            this.context = context;
        }

        public CommandResultBase Execute(SaveFormResponseCommand request)
        {
            // Matching on IsDefault too means saving a user value never overwrites the default
            // row.
            var existing = this.context.Set<FormResponse>().FirstOrDefault(x => x.Key == request.Key && x.IsDefault == request.IsDefault);

            if (existing == null)
            {
                this.context.Save(new FormResponse { Key = request.Key, Value = request.Value, IsDefault = request.IsDefault });
            }
            else
            {
                // The value is stored as given, even when empty; both readers skip empty values,
                // so saving one clears the answer.
                existing.Value = request.Value;
                this.context.Save(existing);
            }

            return new CommandResultBase();
        }
    }
}

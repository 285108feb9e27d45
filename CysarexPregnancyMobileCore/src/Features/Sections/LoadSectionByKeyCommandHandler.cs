/*
 * Looks up a section by its Key and hands it to the LoadSectionCommand handler, so loading by key
 * ends up on the same display path as loading by object. If no section has that key, it returns an
 * empty result and publishes nothing.
 */
using System.Linq;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.PubSub;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
    public class LoadSectionByKeyCommandHandler : ICommandHandler<LoadSectionByKeyCommand>
    {
        private readonly IDbContext context;
        private readonly ICommandHandler<LoadSectionCommand> loadSectionCommandHandler;

        public LoadSectionByKeyCommandHandler(IDbContext context,
            ICommandHandler<LoadSectionCommand> loadSectionCommandHandler)
        {
            this.loadSectionCommandHandler = loadSectionCommandHandler;
            this.context = context;
        }

        public CommandResultBase Execute(LoadSectionByKeyCommand request)
        {
            // If several sections share the key, only the first one found is loaded.
            var section = context.Set<Section>().FirstOrDefault(x => x.Key == request.Key);
            if (section == null)
                return new CommandResultBase();
            return loadSectionCommandHandler.Execute(new LoadSectionCommand(section));
        }
    }
}

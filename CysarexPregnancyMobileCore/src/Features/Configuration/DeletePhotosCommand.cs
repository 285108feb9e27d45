/*
 * Parameterless command that ResetAppCommandHandler sends to its DeletePhotosCommand handler
 * during reset.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Configuration
{
    public class DeletePhotosCommand : ICommand, ICommandInstance
    {
        public DeletePhotosCommand()
        {
        }
    }
}

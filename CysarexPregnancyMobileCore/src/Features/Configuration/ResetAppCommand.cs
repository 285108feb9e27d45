/*
 * Parameterless command that makes ResetAppCommandHandler clear the stored user data.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Configuration
{
    public class ResetAppCommand : ICommand, ICommandInstance
    {
        public ResetAppCommand()
        {
        }
    }
}

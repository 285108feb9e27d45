/*
 * Parameterless command that starts SyncAppConfigurationCommandHandler's configuration download
 * and local setup.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Configuration
{
    public class SyncAppConfigurationCommand : ICommand, ICommandInstance
    {
        public SyncAppConfigurationCommand()
        {
        }
    }
}

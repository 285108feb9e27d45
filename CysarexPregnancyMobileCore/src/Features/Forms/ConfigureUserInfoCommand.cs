/*
 * Empty command whose handler rebuilds App.User from the saved form responses.
 */
using Envoc.Core.Common.Commands;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    public class ConfigureUserInfoCommand : ICommand
    {
        public ConfigureUserInfoCommand()
        {
        }
    }
}

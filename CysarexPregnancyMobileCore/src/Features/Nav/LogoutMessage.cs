/*
 * Message without data that signals a logout.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Nav
{
    public class LogoutMessage
    {
        public LogoutMessage()
        {

        }
    }
}

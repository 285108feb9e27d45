/*
 * Message without data, published when the due date or delivered status changes.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    public class CurrentWeekChangedMessage
    {
        public CurrentWeekChangedMessage()
        {

        }
    }
}

/*
 * Has no members, so an instance conveys nothing beyond its type.
 */
namespace Cysarex.Pregnancy.Mobile.Core
{
    public class NotificationsChangedMessage
    {
    }
}

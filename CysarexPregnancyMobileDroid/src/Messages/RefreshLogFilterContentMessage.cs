namespace Cysarex.Pregnancy.Mobile.Droid.Messages
{
    // Published when a tool's log changed; open log tables reload on it
    public class RefreshLogFilterContentMessage
    {
    }
}

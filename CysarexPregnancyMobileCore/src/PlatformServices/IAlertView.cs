/*
 * Shows an alert with a title and buttons, or an error message.
 */
namespace Cysarex.Pregnancy.Mobile.Core.PlatformServices
{
    public interface IAlertView
    {
        /// <summary>
        /// The cancel button is captioned "OK" unless another caption is given, and any extra
        /// button captions follow it.
        /// </summary>
        void Show(string title, string message, string cancelTitle = "OK", params string[] otherButtons);
        void ShowError(string message, string cancelTitle = "OK");
    }
}

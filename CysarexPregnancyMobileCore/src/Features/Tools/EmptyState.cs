/*
 * Settable data holder for an empty-state view: image name, message and button text, plus a
 * ShowModal flag that neither constructor sets, so it starts false.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    public class EmptyState : IEmptyState
    {
        public EmptyState()
        {
        }

        public EmptyState(string imageName, string message, string buttonText)
        {
            ImageName = imageName;
            Message = message;
            ButtonText = buttonText;
        }

        public string ImageName { get; set; }
        public string Message { get; set; }
        public string ButtonText { get; set; }
        public bool ShowModal { get; set; }
    }
}

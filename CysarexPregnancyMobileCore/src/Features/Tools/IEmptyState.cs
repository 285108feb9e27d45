/*
 * Describes what a tool shows when it has no entries; the photo variant adds text for its image.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    public interface IEmptyState
    {
        string ImageName { get; }
        string Message { get; }
        string ButtonText { get; }
        bool ShowModal { get; }
    }

    public interface IPhotoEmptyState : IEmptyState
    {
        string ImageText { get; }
    }
}

/*
 * Fixed image name and texts for an empty ultrasound photo album. ShowModal is false, and unlike
 * Message, ImageText asks the user to photograph a printout.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhotoAlbum
{
	public class UltrasoundPhotoEmptyState : IPhotoEmptyState
	{
		public string ImageName => "ultrasoundEmptyState";
		public string Message => "Use this tool to easily view your ultrasound photos in one place.";
		public string ButtonText => "Upload a Photo";
		public bool ShowModal => false;
		public string ImageText => "Tap to take a photo of your ultrasound printout";
	}
}

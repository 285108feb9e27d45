/*
 * Fixed image name and texts for the bump photo album when it is empty. ShowModal is false, and
 * Message and ImageText are the same sentence.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhotoAlbum
{
	public class BumpPhotoEmptyState : IPhotoEmptyState
	{
		public string ImageName => "bumpTrackerEmptyState";
		public string Message => "Use this tool to track your bump progress!";
		public string ButtonText => "Upload a Photo";
		public bool ShowModal => false;
		public string ImageText => "Use this tool to track your bump progress!";
	}
}

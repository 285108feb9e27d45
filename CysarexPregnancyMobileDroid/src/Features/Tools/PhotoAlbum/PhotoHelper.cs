/*
 * Adds photos to an album, built with a messenger, a context, a fragment manager and a resolver
 * that creates fragments by type. The constructor makes sure the album folder exists, and AddPhoto
 * opens the same PhotoDialogFragment the grid uses. TakePhoto and ChoosePhoto follow the dialog's
 * capture and pick steps, except that ChoosePhoto first copies the picked file into the album
 * folder. SavePhoto turns the resulting path into a record with a relative path and passes it to
 * the edit screen through the resolver and the messenger.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Envoc.Core.Common.PubSub;
using Plugin.CurrentActivity;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions.Abstractions;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;
using Android.Net;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PhotoAlbum
{
	public class PhotoHelper
	{
		private IMessenger messenger;
		private Context context;
		private FragmentManager manager;
		private readonly Android.App.Fragment parent;
		private readonly string albumName;
		private readonly string albumDirectoryName;
		/// <summary>
		/// Creates fragments from a type, so this class does not call App.Resolve.
		/// </summary>
		private readonly Func<Type, object> fragmentResolver;

		public PhotoHelper(IMessenger messenger, Context context, FragmentManager manager, string albumName, Func<Type, object> fragmentResolver)
		{
			this.messenger = messenger;
			this.context = context;
			this.manager = manager;
			this.albumName = albumName;
			this.fragmentResolver = fragmentResolver;

			this.albumDirectoryName = "photo-album-" + albumName;
			CreatePhotoDirectory();
		}

		public void AddPhoto()
		{
			// The dialog creates the album folder again on construction if it is missing.
			var photoDialogFragment = new PhotoDialogFragment(new ContextThemeWrapper(context, Resource.Style.theme_dialog), albumName);
			photoDialogFragment.Show(manager, albumName);
		}

		private async Task TakePhoto()
		{
			if (!await PermissionHelper.Check(Permission.Camera))
			{
				new AlertView().ShowError("This tool requires Camera permission.");
				return;
			}

			await CrossMedia.Current.Initialize();

			if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
			{
				return;
			}

			// No PhotoSize is set here, unlike in the dialog, so the plugin's default size
			// applies.
			var options = new StoreCameraMediaOptions
			{
				Directory = albumDirectoryName,
			};
			var file = await CrossMedia.Current.TakePhotoAsync(options);

			if (file == null)
			{
				return;
			}

			SavePhoto(file.Path);
		}

		private async Task ChoosePhoto()
		{
			if (!await PermissionHelper.Check(Permission.Photos))
			{
				new AlertView().ShowError("This tool requires Photos permission.");
				return;
			}

			await CrossMedia.Current.Initialize();

			if (!CrossMedia.Current.IsPickPhotoSupported)
			{
				return;
			}

			var file = await CrossMedia.Current.PickPhotoAsync();

			if (file == null)
			{
				return;
			}

			// The copy keeps the picked file's name; File.Copy throws if a file with that name is
			// already in the album folder.
			var path = Path.Combine(App.DocumentsDirectory, albumDirectoryName, Path.GetFileName(file.Path));
			File.Copy(file.Path, path);
			SavePhoto(path);
		}

		private void SavePhoto(string path)
		{
			// Uses the same prefix stripping as the dialog, so stored paths are relative to the
			// documents directory.
			var relativePath = path.Replace(App.DocumentsDirectory + "/", string.Empty);

			var photo = new PhotoAlbumPhoto
			{
				AlbumName = albumName,
				Path = relativePath,
				Description = "",
				Date = DateTime.Now
			};

			// The resolver must return a PhotoEditFragment, or this cast throws.
			var fragment = (PhotoEditFragment)fragmentResolver(typeof(PhotoEditFragment));
			fragment.Initialize(photo);
			messenger.Publish(new SwitchTabContentFragmentMesssage(fragment));
		}

		private void CreatePhotoDirectory()
		{
			var path = Path.Combine(App.DocumentsDirectory, albumDirectoryName);

			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
		}
	}
}

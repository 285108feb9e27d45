/*
 * Shows one album as a grid, with buttons to share or delete every photo in it. On Configure it
 * queries the stored records whose AlbumName matches, builds a new PhotoAdapter, and only then
 * wires the click handlers. Tapping cell 0 opens the add-photo dialog, and tapping any other cell
 * opens the details screen through the messenger. The photos field keeps the records in query
 * order for sharing and deleting, while the adapter gets a copy sorted highest Id first.
 */
using Envoc.Core.Common.Queries;
using Plugin.CurrentActivity;
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Features.Nav;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Android.App;
using Android.Support.V7.App;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Net;
using Android.OS.Storage;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.PhotoAlbum
{
    public class PhotoAlbumViewFragment : BaseFragment
    {
        /// <summary>
        /// Set by Initialize before the view is created; it chooses both the query filter and the
        /// title.
        /// </summary>
        private string albumName;
        private RelativeLayout btnAddPhoto;
        private GridView albumGridView;
        private PhotoAdapter albumAdapter;
        private Button btnDeleteAll;
        private Button btnShare;
        /// <summary>
        /// Blocks a second add dialog from quick repeated taps; it is cleared about half a second
        /// after the dialog is shown.
        /// </summary>
        private bool dialogIsShowing;
        private readonly IDialogView dialogView;
        /// <summary>
        /// Records from the last load, unsorted and without the adapter's placeholder; share and
        /// delete-all iterate this list.
        /// </summary>
        List<PhotoAlbumPhoto> photos = new List<PhotoAlbumPhoto>();

        public PhotoAlbumViewFragment(IDialogView dialogView)
        {
            this.dialogView = dialogView;
        }

        public void Initialize(string albumName)
        {
            this.albumName = albumName;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.PhotoAlbumViewFragment, container, false);
            albumGridView = view.FindViewById<GridView>(Resource.Id.photos_grid);
            btnDeleteAll = view.FindViewById<Button>(Resource.Id.btn_delete_all);
            btnShare = view.FindViewById<Button>(Resource.Id.btn_share);
            var activity = (MainActivity)Activity;

            // Any album name other than "Bump Photos" gets the ultrasound title.
            if (albumName == "Bump Photos")
            {
                activity.ChangeTitle("Bump Photos");
            }
            else
            {
                activity.ChangeTitle("Ultrasound Photos");
            }

            return view;
        }

        /// <summary>
        /// Handlers are attached only after the first load completes, because the adapter they use
        /// is created in LoadAlbumSuccess.
        /// </summary>
        protected override async void Configure()
        {
            await LoadAlbum();

            btnDeleteAll.Click += HandleDeleteAll;
            albumGridView.ItemClick += HandleAddCellClicked;
            btnShare.Click += HandleShareAll;
        }

        /// <summary>
        /// Mirrors Configure so that handlers are not attached twice when the fragment is
        /// configured again.
        /// </summary>
        protected override void Deconfigure()
        {
            btnDeleteAll.Click -= HandleDeleteAll;
            albumGridView.ItemClick -= HandleAddCellClicked;
            btnShare.Click -= HandleShareAll;
        }

        private void HandleShareAll(object sender, EventArgs e)
        {
            // Creating the intent.
            Intent sharingIntent = new Intent(Intent.ActionSendMultiple);

            // Sharing images from the app.
            sharingIntent.SetType("image/*");

            // Builds one content URI per photo through the app's file provider, so the receiving
            // app can read files from private storage.
            var files = new List<IParcelable>();
            foreach (var photo in photos)
            {
                string documentsDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                var file = Android.Support.V4.Content.FileProvider.GetUriForFile(Context, Context.PackageName + ".fileprovider", new Java.IO.File(Path.Combine(documentsDirectory, photo.Path)));
                files.Add(file);
            }

            sharingIntent.PutParcelableArrayListExtra(Intent.ExtraStream, files);

            // Grants the chosen app read access to the content URIs.
            sharingIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
            Context.StartActivity(Intent.CreateChooser(sharingIntent, "Sharing All Photos"));
        }

        private void HandleDeleteAll(object sender, EventArgs e)
        {
            // DeleteAllEntries runs only if the user confirms.
            dialogView.ShowConfirmation("Delete All Photos", "Are you sure you want to delete all photos?", DeleteAllEntries);
        }

        private async void DeleteAllEntries()
        {
            await DeleteAllPhotos();
        }

        private async void HandleAddCellClicked(object sender, AdapterView.ItemClickEventArgs args)
        {
            // A new dialog fragment is created on each tap; the flag keeps dialogs from stacking.
            if (args.Position == 0 && !dialogIsShowing)
            {
                dialogIsShowing = true;

                var photoDialogFragment = new PhotoDialogFragment(new ContextThemeWrapper(Context, Resource.Style.theme_dialog), albumName);
                photoDialogFragment.Show(Activity.SupportFragmentManager, albumName);

                // Waits half a second off the UI thread before another dialog is allowed.
                await Task.Run(() =>
                {
                    System.Threading.Thread.Sleep(500);
                    dialogIsShowing = false;
                });
            }
            else
            {
                // args.Id comes from the adapter's GetItemId, so the record is looked up by Id
                // rather than by position.
                if (args.Position != 0)
                {
                    var fragment = App.Resolve<PhotoDetailsFragment>();
                    fragment.Initialize(Context, albumAdapter.GetPhoto(args.Id));
                    Messenger.Publish(new SwitchTabContentFragmentMesssage(fragment));
                }
            }          
        }

        private async Task LoadAlbum()
        {
            // The query filters by album name; the results arrive through LoadAlbumSuccess.
            await Mediator.RequestAsync(new GetItemsQuery<PhotoAlbumPhoto>(x => x.AlbumName == albumName), LoadAlbumSuccess);
        }

        private void LoadAlbumSuccess(List<PhotoAlbumPhoto> items)
        {
            photos = items.ToList();
            // Sorts a copy by Id descending, e.g. Ids 3, 7, 5 become 7, 5, 3, so higher Ids appear
            // right after the placeholder.
            items = items.ToList().OrderByDescending(x => x.Id).ToList();

            // A fresh adapter is made on every load, including after delete-all, and it is given
            // the grid's column width.
            albumAdapter = new PhotoAdapter(Context, albumGridView.ColumnWidth);
            albumGridView.Adapter = albumAdapter;
            // The adapter inserts its placeholder into this sorted list, not into the photos
            // field.
            SetAdapterItems(items);
        }

        public void SetAdapterItems(List<PhotoAlbumPhoto> items)
        {
            albumAdapter.Update(items);
        }

        private async Task DeleteAllPhotos()
        {
            // Each stored record is removed first, then its file is deleted from the documents
            // directory if it exists.
            foreach (var photo in photos)
            {
                await Mediator.ExecuteAsync(new DeleteItemCommand<PhotoAlbumPhoto>(photo));

                var path = Path.Combine(App.DocumentsDirectory, photo.Path);

                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            // Reloading rebuilds the grid and refreshes photos; when everything was removed, only
            // the add tile remains.
            await LoadAlbum();
        }
    }
}

/*
 * Shows stored log entries of type T as a table, with PDF export and delete-all. The configuration
 * supplies the columns and header labels, an optional warning rule and the applied filter. Each
 * reload clears the table, adds a header row, asks the mediator for entries that match the filter
 * predicate and adds one row per entry. Tapping an entry row opens its detail fragment through a
 * messenger message. Configure and Deconfigure attach and detach the button handlers, and a
 * RefreshLogFilterContentMessage also triggers a reload.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Graphics.Pdf;
using Android.OS;
using Android.Print;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Mediator;
using Cysarex.Pregnancy.Mobile.Droid.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core;
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Nav;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Helpers;
using Cysarex.Pregnancy.Shared.Tools;
using Cysarex.Pregnancy.Mobile.Droid.Extensions;
using Android.Provider;
using Plugin.Permissions.Abstractions;
using Android.Net;
using Android.Webkit;
using Cysarex.Pregnancy.Mobile.Droid.Messages;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.FavoriteNames;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.Logs
{
    public class LogFragment<T> : ToolFragment<T> where T : class, Core.Data.ISortableIdentifiable<T>, new()
    {
        /// <summary>
        /// Not readonly, because SetConfiguration replaces the injected value with the filter
        /// host's instance.
        /// </summary>
        ILogConfiguration<T> configuration;
        readonly IDialogView dialogView;

        TableLayout tableLayout;
        /// <summary>
        /// Holds entry rows only, never the header, so IndexOf gives a zero-based data row index
        /// used for striping.
        /// </summary>
        readonly List<TableRow> tableRows;
        Button btnDownloadPdf;
        Button btnDeleteAll;
        /// <summary>
        /// Entries from the last load. The PDF export uses this list, so it exports what the table
        /// currently shows.
        /// </summary>
        List<T> entries;
		List<T> filteredEntries;

        public LogFragment(ILogConfiguration<T> configuration, IDialogView dialogView)
        {
            this.configuration = configuration;
            this.dialogView = dialogView;
            this.tableRows = new List<TableRow>();
        }

        public void SetConfiguration(ILogConfiguration<T> logConfiguration)
        {
            this.configuration = logConfiguration;
        }

        public void Refresh()
        {
            // Needs the view to exist, because LoadTableData clears and fills tableLayout.
            LoadTableData();
        }

        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_log, container, false);

            tableLayout = view.FindViewById<TableLayout> (Resource.Id.tableLayout);
            btnDownloadPdf = view.FindViewById<Button>(Resource.Id.btnDownloadPdf);
            btnDeleteAll = view.FindViewById<Button>(Resource.Id.btnDeleteAll);

            // A subscription is made on each view creation, with this fragment as the subscriber.
            Messenger.Subscribe<RefreshLogFilterContentMessage>(this, (x) =>
            {
                Refresh();
            });
            return view;
        }

        protected override void Configure()
        {
            // Loads the data before attaching handlers, so Configure also expects the table view
            // to have been inflated.
            Refresh();
            btnDownloadPdf.Click += HandleDownloadPdfClicked;
            btnDeleteAll.Click += HandleDeleteAllClicked;
        }

        protected override void Deconfigure()
        {
            btnDownloadPdf.Click -= HandleDownloadPdfClicked;
            btnDeleteAll.Click -= HandleDeleteAllClicked;
        }

        private void LoadTableData()
        {       
            // Clearing both the row list and the views makes the striping indices start again at 0
            // for the new data.
            tableRows.Clear();
            tableLayout.RemoveAllViews();
            AddTableRow(null); //adds header row
            //get all the data entries to build the log view
            entries = Mediator.Request<List<T>>(new GetItemsQuery<T>(configuration.AppliedFilter?.Predicate));

            foreach (var entry in entries) {
                AddTableRow (entry);
            }
        }
       
        /// <summary>
        /// A null entry builds the header row, and any other value builds a data row. Rows are
        /// built only while the fragment is attached to an activity, since Context and Resources
        /// are needed.
        /// </summary>
        private void AddTableRow(T entry)
        {
            if (Activity != null)
            {
				TableRow row = new TableRow(Context)
                {
                    LayoutParameters = new TableLayout.LayoutParams(
					    ViewGroup.LayoutParams.MatchParent,
					    entry == null ? PixelHelper.PixelsFromDisplayPoints(Context, 35f) : ViewGroup.LayoutParams.WrapContent)
                };
                // Each column gets an equal share of the screen width: 4 columns on a 1080 px
                // screen gives 270 px per cell. An empty column list would make this divide by
                // zero.
                int cellWidth  = (Resources.DisplayMetrics.WidthPixels / (configuration.Columns.Count)); 
					
                if (entry != null)
                {
                    // Only data rows are recorded, so IndexOf gives 0 for the first data row and
                    // -1 for the header.
                    tableRows.Add(row);
                }
					
                foreach (var column in configuration.Columns)
                {
					// Drives the alternating backgrounds: even indices get the light cell
					// background and odd indices get the dark one.
					int rowIndex = tableRows.IndexOf(row);
		
					var currentColumn = column;				
					
					TableRow.LayoutParams cellParams = new TableRow.LayoutParams (cellWidth, entry == null ? PixelHelper.PixelsFromDisplayPoints(Context, 35f) : ViewGroup.LayoutParams.MatchParent);
					
					TextView cell = new TextView(Context)
					{
						LayoutParameters = cellParams,
                        Gravity = GravityFlags.Center
					};
                    //if is Header
                    if (entry == null)                  
                    {
                        cell.Text = currentColumn.Header;
                        cell.Typeface = FontHelper.OpenSansSemiBold(Context.Assets);
                        cell.SetBackgroundResource(Resource.Drawable.logHeaderBackground);
                        cell.SetTextColor(Android.Graphics.Color.White);
                        // Marks the header so the shared click handler ignores taps on it.
                        row.Tag = "noClick";
                    } else if ((entry.GetType()).ToString().Contains("FavoriteName")) 
                    {

                        // Reached when the runtime type name contains FavoriteName; the entry is
                        // then cast to FavoriteName.
                        var fav = (FavoriteName)(object)entry;

                        cell.Typeface = FontHelper.OpenSans(Context.Assets);
                        // Favorites are bold in the check-icon colour, and other names use the 40
                        // font colour.
                        if (fav.IsFavorite)
                        {
                            cell.SetTypeface(FontHelper.OpenSans(Context.Assets), TypefaceStyle.Bold);
                            cell.SetTextColor(ColorHelper.GetColorResource(Context, Resource.Color.colorCheckIcon));
                        }
                        else
                        {
                            cell.SetTextColor(ColorHelper.GetColorResource(Context, Resource.Color.colorPrimaryFont40));
                        }

                        // A name no longer in the running gets the fainter 20 colour and
                        // strike-through, which replaces the colour set just above whatever its
                        // favorite state.
                        if (!fav.InRunning)
                        {
                            cell.SetTextColor(ColorHelper.GetColorResource(Context, Resource.Color.colorPrimaryFont20));
                            cell.PaintFlags = PaintFlags.StrikeThruText;
                        }

                        // The same width-based size: 1080 px / 40 = 27 px, converted to display
                        // points.
                        int textSize = (Resources.DisplayMetrics.WidthPixels / 40);
                        row.Clickable = true;
                        cell.TextSize = PixelHelper.DisplayPointsFromPixels(Context, textSize);
                        cell.SetPadding(0, 15, 0, 15);
                        cell.SetBackgroundResource(rowIndex % 2 == 0 ? Resource.Drawable.logCellBackgroundLight : Resource.Drawable.logCellBackgroundDark);
                        cell.Text = currentColumn.CellFn.Invoke(entry);
                        row.Tag = "Click";
                    }
                    else if ((entry.GetType()).ToString().Contains("WeightLog") && column.Header == "Week" && currentColumn.CellFn.Invoke(entry) == "4")
						{
							// For weight-log rows, a Week column value of "4" is shown as "Less
							// than 4". The other columns of that row go to the general branch.
							int textSize = (Resources.DisplayMetrics.WidthPixels / 40);
                        	row.Clickable = true;
							cell.TextSize = PixelHelper.DisplayPointsFromPixels(Context, textSize);
							cell.SetPadding(0, 15, 0, 15);
							cell.Typeface = FontHelper.OpenSans(Context.Assets);
	                        cell.SetTextColor(ColorHelper.GetColorResource(Context, Resource.Color.colorPrimaryFont40));
							cell.SetBackgroundResource(rowIndex % 2 == 0 ? Resource.Drawable.logCellBackgroundLight : Resource.Drawable.logCellBackgroundDark);
                            cell.Text = "Less than 4";
							row.Tag = "Click";
						} else {
							int textSize = (Resources.DisplayMetrics.WidthPixels / 40);
							row.Clickable = true;
							cell.TextSize = PixelHelper.DisplayPointsFromPixels(Context, textSize);
							cell.SetPadding(0, 15, 0, 15);
							cell.Typeface = FontHelper.OpenSans(Context.Assets);
							cell.SetTextColor(ColorHelper.GetColorResource(Context, Resource.Color.colorPrimaryFont40));
							// Comparing with true means a missing rule (null) counts as false, so
							// those cells keep the normal colour.
							if (configuration.RowHasWarningWhen?.Invoke(entry) == true)
								cell.SetTextColor(Cysarex.Pregnancy.Shared.Layouts.LogStyle.CellWarningFont.Color.ToAndroidColor());
							cell.SetBackgroundResource(rowIndex % 2 == 0 ? Resource.Drawable.logCellBackgroundLight : Resource.Drawable.logCellBackgroundDark);
							cell.Text = currentColumn.CellFn.Invoke(entry);
							row.Tag = "Click";
						}
						row.AddView(cell);
					
                }

				// The handler captures entry, so each row opens details for its own item. The
				// "noClick" tag keeps the header from opening anything.
				row.Click += (object sender, EventArgs args) =>
				{
					if (row.Tag.ToString() != "noClick")
					{
						var itemDetailsFragment = App.Resolve<ItemDetailsFragment<T>>();
						itemDetailsFragment.Initialize(entry);
						// Publishes a message so the tab host swaps in the details fragment.
						Messenger.Publish(new SwitchTabContentFragmentMesssage(itemDetailsFragment));
					}
				};
                tableLayout.AddView(row);
            }
        }
        
        private void HandleDeleteAllClicked(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user confirms; DeleteAllEntries runs as the confirm
            // callback.
            dialogView.ShowConfirmation("Delete " + this.configuration.Title + " History",
										"Are you sure you want to delete your history?",
										DeleteAllEntries);
        }

        private void DeleteAllEntries()
        {
            // When the stored flag is still false, it is set to true. A refresh message is
            // published only if this is also the contraction log, and that message reloads
            // subscribed log tables.
            var logRefresh = LogRefreshHelper.GetLogRefresh();

            if (logRefresh == false)
            {
                LogRefreshHelper.SetLogRefresh(true);
                if (this.configuration.Title == Resources.GetText(Resource.String.ContractionLogTitle))
                    Messenger.Publish(new RefreshLogFilterContentMessage());
            }

            // Queries again with the current filter rather than reusing entries, so only items
            // that match the applied filter are sent for deletion.
            filteredEntries = Mediator.Request<List<T>>(new GetItemsQuery<T>(configuration.AppliedFilter?.Predicate));
            // The table reloads in the completion callback, after the delete command has run.
            Mediator.ExecuteAsync(new DeleteSpecificBabyItemsCommand<T>(filteredEntries), (result) =>
            {
                Refresh();
            });
        }

        private void DeleteEntry(T item)
        {
            // Deletes one item, then reloads the table in the completion callback.
            Mediator.ExecuteAsync(new DeleteItemCommand<T>(item), (result) =>
            {
                Refresh();
            });
        }

        /// <summary>
        /// Event handler declared async void. Storage permission is checked first; if it is
        /// refused, an error alert is shown and no export happens.
        /// </summary>
        private async void HandleDownloadPdfClicked(object sender, EventArgs e)
        {
            var permissionResult = (await PermissionHelper.Check(Plugin.Permissions.Abstractions.Permission.Storage));

            if (!permissionResult)
            {
                new PlatformServices.AlertView().ShowError("This tool requires Storage permission.", "OK"); 
                return;
            }

            var progress = PlatformServices.ProgressView.ShowLoading(Activity, "Exporting data to PDF...");

            //Defining PDF
            var exportPdf = new Export() { Filename = "cysarex_" + this.configuration.Title.Replace(" ", "_") + ".pdf" };
            // Exports the list from the last load, that is, the filtered rows shown in the table.
            var section = configuration.ConvertToExportSection(entries);
            exportPdf.Sections.Add(section);

            //Calling Command
            await Mediator.ExecuteAsync(new DownloadExportPdfCommand(exportPdf));

            // The loading dialog is closed only after the export command has been awaited.
            progress.Dismiss();
        }
    }
}

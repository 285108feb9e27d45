/*
 * Turns a log configuration and its entries into an export table: a header row of column headers,
 * then one row per entry, with each cell produced by that column's CellFn.
 */
using System.Collections.Generic;
using System.Linq;
using Envoc.Core.Common.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Shared.Tools;

namespace Cysarex.Pregnancy.Mobile.Core.Extensions
{
    public static class ILogConfigurationExtensions
    {
        public static ExportSection ConvertToExportSection<T>(this ILogConfiguration<T> configuration, IEnumerable<T> entries) where T : class, IIdentifiable, new()
        {
            var rows = new List<ExportTableRow>();

            rows.Add(new ExportTableRow
            {
                Cells = configuration.Columns.Select(x => x.Header).ToList()
            });

            foreach (var entry in entries)
            {
                var exportRow = new ExportTableRow();

                foreach (var column in configuration.Columns)
                {
                    // Cells follow column order, so every row lines up with the header; with no
                    // entries, only the header row remains.
                    exportRow.Cells.Add(column.CellFn(entry));
                }

                rows.Add(exportRow);
            }

            return new ExportSection
            {
                Title = configuration.Title ?? "",
                Table = new ExportTable
                {
                    Rows = rows
                }
            };
        }
    }
}

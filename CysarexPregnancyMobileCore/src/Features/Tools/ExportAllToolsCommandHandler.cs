/*
 * Builds one PDF of every tool log. For each listed entity type it loads all stored rows in that
 * type's default order and converts them into a section with the log configuration resolved for
 * the type; types with no rows are skipped. The finished export is named cysarex_all_tools.pdf and
 * handed to the PDF download handler, whose result is returned.
 */
using System.Linq;
using Envoc.Core.Common.Commands;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Exercise;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.FavoriteNames;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Lifestyle;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhoneNumbers;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalTests;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Vaccines;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker;
using Cysarex.Pregnancy.Shared.Tools;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    /// <summary>
    /// One export section per tool log that holds entries (all of them, in the log's order), downloaded as one PDF
    /// </summary>
    public class ExportAllToolsCommandHandler : ICommandHandler<ExportAllToolsCommand>
    {
        private readonly IDbContext context;
        private readonly ICommandHandler<DownloadExportPdfCommand> downloadExportPdfCommandHandler;

        public ExportAllToolsCommandHandler(IDbContext context, ICommandHandler<DownloadExportPdfCommand> downloadExportPdfCommandHandler)
        {
            this.context = context;
            this.downloadExportPdfCommandHandler = downloadExportPdfCommandHandler;
        }

        public CommandResultBase Execute(ExportAllToolsCommand request)
        {
            var export = new Export { Filename = "cysarex_all_tools.pdf" };
            // The order of these calls is the order of the sections in the PDF, and a type not
            // listed here never appears in the export.
            AddSection<FavoriteName>(export);
            AddSection<WeightLog>(export);
            AddSection<KickCounterSession>(export);
            AddSection<PrenatalTest>(export);
            AddSection<ExerciseSession>(export);
            AddSection<ApprovedMedication.Medication>(export);
            AddSection<LifestyleChange>(export);
            AddSection<Vaccine>(export);
            AddSection<PhoneNumber>(export);
            AddSection<ContractionSession>(export);
            AddSection<FeedingSession>(export);
            AddSection<DiaperChange>(export);
            AddSection<PumpTrackerSession>(export);

            return downloadExportPdfCommandHandler.Execute(new DownloadExportPdfCommand(export));
        }

        /// <summary>
        /// T needs a parameterless constructor because a throwaway instance is made only to read
        /// its DefaultOrderBy expression.
        /// </summary>
        private void AddSection<T>(Export export) where T : class, ISortableIdentifiable<T>, new()
        {
            var entries = context.Set<T>().OrderBy(new T().DefaultOrderBy).ToList();
            // Empty logs add no section, so a user with no entries in any tool gets an export with
            // no sections.
            if (entries.Any())
            {
                // The log configuration is resolved from the app's container on each call, not
                // injected, so every listed T needs a registered ILogConfiguration<T>.
                export.Sections.Add(App.Resolve<ILogConfiguration<T>>().ConvertToExportSection(entries));
            }
        }
    }
}

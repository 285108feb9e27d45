/*
 * Clears what the user has recorded so the app starts over. Execute uses the DeleteAll and
 * DeleteWhere extensions to delete every user-entered form response and every row of each tool's
 * table. It then passes control to the photo deletion handler, and last to the
 * ConfigureUserInfoCommand handler, whose result becomes the result of the reset. Server-supplied
 * default form responses survive, so forms keep their defaults without waiting for a new sync.
 */
using Envoc.Core.Common.Commands;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.ApprovedMedication;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Exercise;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.FavoriteNames;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Lifestyle;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhoneNumbers;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalTests;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Vaccines;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Configuration
{
    public class ResetAppCommandHandler : ICommandHandler<ResetAppCommand>
    {
        private readonly IDbContext context;
        private readonly ICommandHandler<ConfigureUserInfoCommand> configureUserInfoCommandHandler;
        private readonly ICommandHandler<DeletePhotosCommand> deletePhotosCommandHandler;

        public ResetAppCommandHandler(IDbContext context, ICommandHandler<ConfigureUserInfoCommand> configureUserInfoCommandHandler, ICommandHandler<DeletePhotosCommand> deletePhotosCommandHandler)
        {
            this.context = context;
            this.configureUserInfoCommandHandler = configureUserInfoCommandHandler;
            this.deletePhotosCommandHandler = deletePhotosCommandHandler;
        }

        public CommandResultBase Execute(ResetAppCommand request)
        {
            // Only non-default responses are deleted. The IsDefault rows written by
            // SyncAppConfigurationCommandHandler are kept, and that handler replaces them only
            // when the configuration version changes.
            context.DeleteWhere<FormResponse>(x => !x.IsDefault);
            // Each call loads the whole table and deletes it row by row, so the cost grows with
            // the number of stored entries.
            context.DeleteAll<FavoriteName>();
            context.DeleteAll<FeedingSession>();
            // Emptying this table lets the next configuration sync seed the default phone entries
            // again.
            context.DeleteAll<PhoneNumber>();
            context.DeleteAll<PrenatalTest>();
            context.DeleteAll<ExerciseSession>();
            context.DeleteAll<Medication>();
            context.DeleteAll<ContractionSession>();
            context.DeleteAll<DiaperChange>();
            context.DeleteAll<KickCounterSession>();
            context.DeleteAll<PumpTrackerSession>();
            context.DeleteAll<WeightLog>();
            context.DeleteAll<PhotoAlbumPhoto>();
            context.DeleteAll<PrenatalVisit>();
            context.DeleteAll<QuestionAndAnswer>();
            context.DeleteAll<Vaccine>();
            context.DeleteAll<LifestyleChange>();

            // The result returned here is discarded.
            deletePhotosCommandHandler.Execute(new DeletePhotosCommand());

            // Runs last, after all data has been removed.
            return configureUserInfoCommandHandler.Execute(new ConfigureUserInfoCommand());
        }
    }
}

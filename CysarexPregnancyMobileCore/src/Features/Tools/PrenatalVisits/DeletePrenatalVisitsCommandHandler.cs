/*
 * Deletes the prenatal visit recorded for a given start week, through the shared IDbContext. When
 * no visit has that StartWeek nothing is deleted. The handler returns an empty CommandResultBase
 * either way, so callers cannot tell from the result whether a row was removed.
 */
using Envoc.Core.Common.Commands;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{

    /// <summary>
    /// Command handler for <see cref="DeletePrenatalVisitsCommand"/>
    /// </summary>
    /// <seealso cref="ICommandHandler{DeletePrenatalVisitsCommand}" />
    public class DeletePrenatalVisitsCommandHandler : ICommandHandler<DeletePrenatalVisitsCommand>
    {
        private readonly IDbContext context;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeletePrenatalVisitsCommandHandler"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public DeletePrenatalVisitsCommandHandler(IDbContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A CommandResultBase object</returns>
        public CommandResultBase Execute(DeletePrenatalVisitsCommand request)
        {
            // Only the first visit matching StartWeek is removed; any further visits with the same
            // week stay in the store.
            var prenatal = context.Set<PrenatalVisit>().FirstOrDefault(x => x.StartWeek == request.StartWeek);
            if(prenatal != null)
            {
                context.Delete(prenatal);
            }
            return new CommandResultBase();
        }
    }
}

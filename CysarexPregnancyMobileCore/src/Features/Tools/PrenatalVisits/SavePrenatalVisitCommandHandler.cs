/*
 * Saves a prenatal visit keyed by its StartWeek. An existing visit for that week is overwritten
 * with the request's values; otherwise a new one is created. The handler reads through the shared
 * IDbContext, copies values with AutoMapper and writes with context.Save, the same steps the
 * question-and-answer save handler takes.
 */
using Envoc.Core.Common.Commands;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits
{

    /// <summary>
    /// This is command handler for save prenatal visit <see cref="SavePrenatalVisitCommand"/>
    /// </summary>
    /// <seealso cref="ICommandHandler{SavePrenatalVisitCommand}" />
    public class SavePrenatalVisitCommandHandler : ICommandHandler<SavePrenatalVisitCommand>
    {
        private readonly IDbContext context;

        /// <summary>
        /// Initializes a new instance of the <see cref="SavePrenatalVisitCommandHandler"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public SavePrenatalVisitCommandHandler(IDbContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A CommandResultBase object
        /// </returns>
        public CommandResultBase Execute(SavePrenatalVisitCommand request)
        {
            // StartWeek is the only lookup key, so saving week 20 a second time maps onto the
            // visit found for week 20. Other fields, such as WeeksPregnant, play no part in the
            // match.
            var existingPrenatalVisit = context.Set<PrenatalVisit>().FirstOrDefault(x => x.StartWeek == request.PrenatalVisit.StartWeek);
            if(existingPrenatalVisit == null)
            {
                existingPrenatalVisit = new PrenatalVisit();
            }
            AutoMapper.Mapper.Map(request.PrenatalVisit, existingPrenatalVisit);

            context.Save(existingPrenatalVisit);

            return new CommandResultBase();
        }
    }
}

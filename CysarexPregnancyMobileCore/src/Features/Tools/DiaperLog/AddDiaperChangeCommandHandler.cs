/*
 * Logs a diaper change by building the record and passing it to the generic save handler, whose
 * result is returned unchanged.
 */
using Envoc.Core.Common.Commands;
using System;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class AddDiaperChangeCommandHandler : ICommandHandler<AddDiaperChangeCommand>
    {
        private readonly ICommandHandler<SaveItemCommand<DiaperChange>> saveDiaperChangeHandler;

        public AddDiaperChangeCommandHandler(ICommandHandler<SaveItemCommand<DiaperChange>> saveDiaperChangeHandler)
        {
            this.saveDiaperChangeHandler = saveDiaperChangeHandler;
        }

        public CommandResultBase Execute(AddDiaperChangeCommand request)
        {
            // The time is taken here, not from the request, so the entry records when the command
            // ran, in UTC.
            var change = new DiaperChange
            {
                Type = request.Type,
                Date = DateTime.UtcNow,
                Baby = request.Baby
            };

            var command = new SaveItemCommand<DiaperChange>(change);
            return this.saveDiaperChangeHandler.Execute(command);
        }
    }
}

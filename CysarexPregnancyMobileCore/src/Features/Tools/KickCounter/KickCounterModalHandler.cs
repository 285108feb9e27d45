/*
 * Dialog for a kick session with a single numeric text field bound to KickCount; an empty entry is
 * stored as 0.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Mediator;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter
{
    public class KickCounterModalHandler : ToolModalHandler<KickCounterSession>
    {
        public KickCounterModalHandler(IAsyncMediator mediator) : base(mediator)
        {
            AddTextInput(x => x.KickCount, "Number of Kicks", isNumeric: true);
        }

        public override string GetTitle()
        {
            // Returns the edit title whatever the item's Id is.
            return "Edit Kick Session";
        }
    }
}

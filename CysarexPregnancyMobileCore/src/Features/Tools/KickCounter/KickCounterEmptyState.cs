/*
 * Fixed image, message and button caption for an empty kick counter log; ShowModal is false.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter
{
    public class KickCounterEmptyState : IEmptyState<KickCounterSession>
    {
        public string ImageName => "kickCounter";
        public string Message => "Use this tool to keep track of your baby’s kicks throughout the day.";
        public string ButtonText => "Go to Kick Counter";
        public bool ShowModal => false;
    }
}

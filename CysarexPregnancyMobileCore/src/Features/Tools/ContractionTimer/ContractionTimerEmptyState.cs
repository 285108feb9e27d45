/*
 * Text and image shown when the contraction log has no entries; ShowModal false keeps the edit
 * modal from opening on its own.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer
{
    public class ContractionTimerEmptyState : IEmptyState<ContractionSession>
    {
        public string ImageName => "contractionTimer";
        public string Message => "Use this tool to track and time your contractions as your labor progresses.";
        public string ButtonText => "Go to Contraction Timer";
        public bool ShowModal { get => false; }    // turn off immediately loading the Modal
    }
}

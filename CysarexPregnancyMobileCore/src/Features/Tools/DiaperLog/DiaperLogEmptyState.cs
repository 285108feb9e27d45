/*
 * Message, image and button text shown when no diaper changes are logged; ShowModal false keeps
 * the entry modal from opening automatically.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public class DiaperLogEmptyState : IEmptyState<DiaperChange>
    {
        public string ImageName => "diaperLog";
        public string Message => "It is important to keep track of your baby’s wet and dirty diapers until feeding is well established to ensure they are getting enough nourishment and staying hydrated.";
        public string ButtonText => "Add Diaper Change Entry";
        public bool ShowModal { get => false; }    // turn off immediately loading the Modal
    }
}

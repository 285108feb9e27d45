/*
 * Supplies the image, message and button text for the family vaccines tool while it has no
 * entries; ShowModal is true here.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Vaccines
{
    public class VaccineEmptyState : IEmptyState<Vaccine>
    {
        public string ImageName => "familyVaccines";
        public string Message => "Use this tool to keep track of the vaccines your family gets before your baby arrives.";
        public string ButtonText => "Add Family Vaccine";
        public bool ShowModal => true;
    }
}

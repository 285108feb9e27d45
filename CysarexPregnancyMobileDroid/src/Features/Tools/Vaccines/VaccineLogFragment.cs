/*
 * A vaccine log screen that takes all of its listing and editing from the generic
 * SimpleLogCrudFragment, passing the vaccine modal handler to it. Its only addition is
 * HelperMarkup, a fixed guidance text that mixes newline characters with HTML </br> breaks.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Vaccines;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Tools.Vaccines
{
    public class VaccineLogFragment : SimpleLogCrudFragment<Vaccine>
    {
        public VaccineLogFragment(IToolModalHandler<Vaccine> modalHandler) : base(modalHandler)
        {
        }

        protected override string HelperMarkup => "Encourage your family and everyone around you and your baby to get vaccinated for certain diseases, including whooping cough and flu.\n" +
                "This creates a circle of protection called 'cocooning'. </br> </br>\n" +
                "It is best to vaccinate prior to your baby's birth because it takes at least two weeks to build immunities. </br> </br>\n" +
                "Contact your healthcare provider for additional information. </br></br></br></br></br>";
    }
}

/*
 * Message that asks for a static section to be shown, identified only by its name.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
    public class ShowStaticSectionMessage
    {
        public ShowStaticSectionMessage(string sectionName)
        {
            this.SectionName = sectionName;
        }

        public string SectionName { get; }
    }
}

/*
 * Command that carries the Section to display, and the LoadSectionCommandHandler decides how to
 * show it.
 */
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.PubSub;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Shared.Common;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Sections;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
    public class LoadSectionCommand : ICommand
    {
        public LoadSectionCommand(Section section)
        {
            Section = section;
        }

        public Section Section { get; private set; }
    }
}

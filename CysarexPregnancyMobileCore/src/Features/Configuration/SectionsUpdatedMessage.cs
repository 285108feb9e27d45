/*
 * Message carrying the section list that SyncAppConfigurationCommandHandler publishes after each
 * configuration response, whether the list was rebuilt or read from storage.
 */
using System.Collections.Generic;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Configuration
{
    public class SectionsUpdatedMessage
    {
        public SectionsUpdatedMessage(List<Section> sections)
        {
            Sections = sections;
        }

        public List<Section> Sections { get; private set; }
    }
}

/*
 * Immutable message carrying a section's name, key and content list to subscribers. The properties
 * are set only in the constructor, so the list reference cannot be swapped afterwards.
 */
using System.Collections.Generic;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Contents
{
    public class ShowSectionContentsMessage
    {
        public ShowSectionContentsMessage(string sectionName, string sectionKey, List<ContentDto> contents)
        {
            SectionName = sectionName;
            SectionKey = sectionKey;
            Contents = contents;
        }

        public string SectionName { get; }

        public string SectionKey { get; }

        public List<ContentDto> Contents { get; }
    }
}

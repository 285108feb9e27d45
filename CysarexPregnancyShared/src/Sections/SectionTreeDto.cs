/*
 * Section record extended with its list of content items.
 */
using System.Collections.Generic;
using Cysarex.Pregnancy.Shared.Contents;

namespace Cysarex.Pregnancy.Shared.Sections
{
  public class SectionTreeDto : SectionDto
  {
    public List<ContentDto> Contents { get; set; }
  }
}

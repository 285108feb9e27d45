/*
 * Bundles the section trees with their contents, the form and layout definitions, shared CSS and
 * JS strings for HTML content, and a version string.
 */
using System.Collections.Generic;
using Cysarex.Pregnancy.Shared.Forms;
using Cysarex.Pregnancy.Shared.Layouts;
using Cysarex.Pregnancy.Shared.Sections;

namespace Cysarex.Pregnancy.Shared.Configuration
{
    public class AppConfiguration
    {
        /// <summary>
        /// Each section tree carries its own list of content items.
        /// </summary>
        public List<SectionTreeDto> Sections { get; set; }
        public List<FormDto> Forms { get; set; }
        public List<LayoutDto> Layouts { get; set; }
        public string HtmlContentCss { get; set; }
        public string HtmlContentJs { get; set; }
        public string Version { get; set; }
    }
}

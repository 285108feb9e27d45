/*
 * Data tree for exporting user entries: an Export holds titled sections, and each section has
 * input responses and an optional table of string rows. Every constructor starts its list empty,
 * so Sections, InputResponses, Rows and Cells are non-null from the start, while Table and
 * Filename stay null until set.
 */
using Cysarex.Pregnancy.Shared.Properties;
using System.Collections.Generic;

namespace Cysarex.Pregnancy.Shared.Tools
{
    public class Export
    {
        public Export()
        {
            Sections = new List<ExportSection>();
        }

        public List<ExportSection> Sections { get; set; }
        public string Filename { get; set; }
    }

    /// <summary>
    /// Reuses the input's Type, Key and Label, and adds the user's answer as text.
    /// </summary>
    public class ExportInputResponse : InputProperties
    {
        public string Response { get; set; }
    }

    public class ExportSection
    {
        public ExportSection()
        {
            InputResponses = new List<ExportInputResponse>();
        }

        public string Title { get; set; }
        public string Subtitle { get; set; }
        public List<ExportInputResponse> InputResponses { get; set; }
        /// <summary>
        /// Null when a section has no table, since no constructor sets it.
        /// </summary>
        public ExportTable Table { get; set; }
    }

    public class ExportTable
    {
        public ExportTable()
        {
            Rows = new List<ExportTableRow>();
        }

        public List<ExportTableRow> Rows { get; set; }
    }

    public class ExportTableRow
    {
        public ExportTableRow()
        {
            Cells = new List<string>();
        }

        public List<string> Cells { get; set; }
    }
}

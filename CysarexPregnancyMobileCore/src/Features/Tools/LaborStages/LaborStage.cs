/*
 * Display data for one labor stage or phase: stage name, phase title, top bar colour, image names,
 * duration and contraction text, and bullet lines.
 */
using System.Collections.Generic;
using Cysarex.Pregnancy.Shared.Layouts;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborStages
{
    public class LaborStage
    {
        public string Name { get; set; }
        public RGBColor TopBarColor { get; set; }
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string Duration { get; set; }
        public string DialImage { get; set; }
        public string ContractionImage { get; set; }
        public string ContractionDuration { get; set; }
        public string ContractionFrequency { get; set; }
        public List<string> Bullets { get; set; }
    }
}

/*
 * Answers the labor stages query with five hard-coded entries built fresh on each call, ignoring
 * the request. The order is the three first-stage phases (early, active and transition), then
 * pushing, then placental. Name repeats across the first three entries, so Title is what tells
 * those phases apart. The first-stage entries share a named colour, while the later two build
 * their colours from explicit RGB values.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Shared.Extensions;
using Cysarex.Pregnancy.Shared.Layouts;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborStages
{
    /// <summary>
    /// The text here is display copy, so editing it changes what every caller of this query shows.
    /// </summary>
    public class GetLaborStagesQueryHandler : IQueryHandler<GetLaborStagesQuery, List<LaborStage>>
    {
        /// <summary>
        /// Several ContractionFrequency values end in runs of zero-width spaces (U+200B). These are
        /// invisible on screen but count toward the string's length and break equality with the
        /// same text typed without them.
        /// </summary>
        public List<LaborStage> Execute(GetLaborStagesQuery request)
        {
            return new List<LaborStage>
            {
                new LaborStage()
                {
                    // Each entry names a dial image and a contraction image, plus display strings
                    // for the duration, the contraction length and frequency, and a list of bullet
                    // lines.
                    Name = "First Stage",
                    TopBarColor = RGBColor.OrangeyYellow,
                    Title = "Early",
                    Subtitle = "Dilation: 0 to 5 cm • Effacement: 0–100%",
                    Duration = "7–8 Hours",
                    DialImage = "1Adial",
                    ContractionImage = "1Acontraction",
                    ContractionDuration = "30-40 Seconds",
                    ContractionFrequency = "5-20 Minutes",
                    Bullets = new List<string>
                    {
                        "Usually at home.",
                        "Decision-making phase. Is this real labor?"
                    }
                },
                new LaborStage()
                {
                    Name = "First Stage",
                    TopBarColor = RGBColor.OrangeyYellow,
                    Title = "Active",
                    Subtitle = "Dilation: 6 to 7 cm • Effacement: 100%",
                    Duration = "3–5 Hours",
                    DialImage = "1Bdial",
                    ContractionImage = "1Bcontraction",
                    ContractionDuration = "60 Seconds",
                    ContractionFrequency = "2–4 Minutes\u200B\u200B\u200B\u200B\u200B\u200B\u200B",
                    Bullets = new List<string>
                    {
                        "Usually go to the hospital during this phase.",
                        "Your water may break spontaneously."
                    }
                },
                new LaborStage()
                {
                    Name = "First Stage",
                    TopBarColor = RGBColor.OrangeyYellow,
                    Title = "Transition",
                    Subtitle = "Dilation: 8 to 10 cm",
                    Duration = "½–1½ Hours",
                    DialImage = "1Cdial",
                    ContractionImage = "1Ccontraction",
                    ContractionDuration = "70–90 Seconds",
                    ContractionFrequency = "2–2½ Minutes\u200B\u200B\u200B\u200B\u200B\u200B\u200B",
                    Bullets = new List<string>
                    {
                        "In Labor, Delivery and Recovery Room.",
                        "Hardest, but shortest part of labor.",
                        "Very intense."
                    }
                },
                new LaborStage()
                {
                    Name = "Second Stage",
                    TopBarColor = new RGBColor(0x85, 0xCE, 0xBB),
                    Title = "Pushing",
                    Subtitle = "Dilation: 10 cm – birth",
                    Duration = "½–2 Hours",
                    DialImage = "2dial",
                    ContractionImage = "2contraction",
                    ContractionDuration = "60 Seconds",
                    ContractionFrequency = "3-5 Minutes",
                    Bullets = new List<string>
                    {
                        "Force of contraction and pushing with abdominal muscles moves baby through birth canal.",
                        "Episiotomy may be done if needed.",
                        "Baby is born and placed skin-to-skin with you (if both you and baby are stable)!"
                    }
                },
                new LaborStage()
                {
                    Name = "Third Stage",
                    TopBarColor = new RGBColor(0x8B, 0xA3, 0xD4),
                    Title = "Placental",
                    Subtitle = "Placenta Delivered",
                    Duration = "5–30 Minutes",
                    DialImage = "3dial",
                    ContractionImage = "3contraction",
                    ContractionDuration = "30–45 Seconds",
                    ContractionFrequency = "5–20 Minutes\u200B\u200B\u200B\u200B\u200B",
                    Bullets = new List<string>
                    {
                        "In Labor, Delivery and Recovery Room.",
                        "Placenta detaches and is pushed out.",
                        "Episiotomy is repaired if performed.",
                        "May feel excited, but exhausted, proud, and in total awe."
                    }
                }
            };
        }
    }
}

/*
 * Builds wide-tile links to the pregnancy, labor and baby tool sections that apply to a given
 * week. Execute filters sections by type and inclusive week range, sorts them by SortOrder, loads
 * them, then maps each one through CreateToolLink.
 */
using Envoc.Core.Common.Queries;
using System.Collections.Generic;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Features.WeekByWeek
{
    public class GetWeekByWeekToolLinksQueryHandler : IQueryHandler<GetWeekByWeekToolLinksQuery, List<SectionNavProperties>>
    {
        readonly IDbContext context;

        public GetWeekByWeekToolLinksQueryHandler(IDbContext context)
        {
            this.context = context;
        }

        public List<SectionNavProperties> Execute(GetWeekByWeekToolLinksQuery request)
        {
            var toolSectionTypes = new[] { "Pregnancy Tools", "Labor Tools", "Baby Tools" };

            return context.Set<Section>()
                            .Where(x => toolSectionTypes.Contains(x.Type))
                            .Where(x => x.StartWeek != 0 && x.EndWeek != 0)
                            .Where(x => request.Week >= x.StartWeek)
                            .Where(x => request.Week <= x.EndWeek)
                            .OrderBy(x => x.SortOrder)
                            .ToList()
                            .Select(CreateToolLink)
                            .ToList();
        }

        SectionNavProperties CreateToolLink(Section tool)
        {
            return new SectionNavProperties
            {
                Type = "Section Nav",
                ImageName = tool.ImageName,
                SectionKey = tool.Key,
                SectionNavType = Shared.Sections.SectionNavType.WideTile,
                Text = tool.Name
            };
        }
    }
}

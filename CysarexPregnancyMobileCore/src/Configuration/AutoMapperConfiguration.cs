/*
 * Sets up the static AutoMapper configuration. A Content entity maps to ContentDto by parsing its
 * JSON properties text into the class that matches its Type. A ContentDto maps onto itself by
 * copying its typed properties object through the per-class self-maps declared last. Visit and
 * question entities copy onto themselves without touching Id.
 */
using AutoMapper;
using Newtonsoft.Json;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PrenatalVisits;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Configuration
{
    public static class AutoMapperConfiguration
    {
        public static void Configure()
        {
            Mapper.Initialize(config =>
            {
                config.CreateMap<Section, Section>();

                config.CreateMap<Content, ContentDto>().ForMember(x => x.Properties, opt => opt.MapFrom(src => GetProperties(src)));
                config.CreateMap<ContentDto, ContentDto>().ForMember(x => x.Properties, opt => opt.MapFrom(src => GetProperties(src)));

                // Carefully map to make sure that you DO NOT OVERRIDE THE ID
                config.CreateMap<PrenatalVisit, PrenatalVisit>().ForMember(x => x.Id, x => x.Ignore());
                config.CreateMap<QuestionAndAnswer, QuestionAndAnswer>().ForMember(x => x.Id, x => x.Ignore());

                // Content Types

                config.CreateMap<HtmlProperties, HtmlProperties>();
                config.CreateMap<TextProperties, TextProperties>();
                config.CreateMap<DateProperties, DateProperties>();
                config.CreateMap<CheckboxProperties, CheckboxProperties>();
                config.CreateMap<MapProperties, MapProperties>();
                config.CreateMap<RadioProperties, RadioProperties>();
                config.CreateMap<SectionNavProperties, SectionNavProperties>();
            });
        }

        /// <summary>
        /// Picks the target class from the Type string and deserializes the Properties JSON text
        /// into it. It uses JsonConvert's default settings, which JsonConfiguration replaces.
        /// </summary>
        private static IProperties GetProperties(Content content)
        {
            return (IProperties)JsonConvert.DeserializeObject(content.Properties, PropertiesHelper.GetImplementationType(content.Type));
        }

        /// <summary>
        /// This runs during mapping, after initialization, so Mapper.Map here uses the property
        /// self-maps. It returns a new copy of the existing properties object rather than the same
        /// reference.
        /// </summary>
        private static IProperties GetProperties(ContentDto content)
        {
            // The Type match is exact and case-sensitive. Any string other than the seven listed
            // throws, which fails the whole ContentDto mapping.
            switch (content.Type)
            {
                case "HTML":
                    return Mapper.Map<HtmlProperties>(content.Properties as HtmlProperties);
                case "Text Input":
                    return Mapper.Map<TextProperties>(content.Properties as TextProperties);
                case "Date Input":
                    return Mapper.Map<DateProperties>(content.Properties as DateProperties);
                case "Checkbox Input":
                    return Mapper.Map<CheckboxProperties>(content.Properties as CheckboxProperties);
                case "Map":
                    return Mapper.Map<MapProperties>(content.Properties as MapProperties);
                case "Radio Input":
                    return Mapper.Map<RadioProperties>(content.Properties as RadioProperties);
                case "Section Nav":
                    return Mapper.Map<SectionNavProperties>(content.Properties as SectionNavProperties);
                default:
                    throw new System.Exception("Content type not found for mapping");
            }
        }
    }
}

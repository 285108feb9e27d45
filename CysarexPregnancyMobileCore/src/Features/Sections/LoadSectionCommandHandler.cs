/*
 * Decides how a section is displayed and publishes the matching message. Names listed by
 * StaticSectionName get a static-section message and no contents query. "Labor Instructions" is
 * redirected to the section named "Dr. Instructions for Labor" and shown under that name and key.
 * Any other section has its own contents loaded and published. Every path returns an empty
 * CommandResultBase.
 */
using System.Collections.Generic;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.PubSub;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Shared.Common;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Properties;
using Cysarex.Pregnancy.Shared.Sections;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Sections
{
    public class LoadSectionCommandHandler: ICommandHandler<LoadSectionCommand>
    {
        private readonly IMessenger messenger;
        private readonly IQueryHandler<GetContentsBySectionQuery, List<ContentDto>> getContentsBySectionHandler;
        private readonly IQueryHandler<GetSectionByNameQuery, Section> getSectionByNameQueryHandler;

        /// <summary>
        /// Kept on the instance and replaced on each non-static call, so it holds the last loaded
        /// list between calls.
        /// </summary>
        private List<ContentDto> contents = new List<ContentDto>();

        public LoadSectionCommandHandler(IMessenger messenger, 
            IQueryHandler<GetContentsBySectionQuery, List<ContentDto>> getContentsBySectionHandler,
            IQueryHandler<GetSectionByNameQuery, Section> getSectionByNameQueryHandler)
        {
            this.getContentsBySectionHandler = getContentsBySectionHandler;
            this.getSectionByNameQueryHandler = getSectionByNameQueryHandler;
            this.messenger = messenger;
        }

        public CommandResultBase Execute(LoadSectionCommand request)
        {
            if (typeof(StaticSectionName).StringList().Contains(request.Section.Name))
            {
                messenger.Publish(new ShowStaticSectionMessage(request.Section.Name));
                return new CommandResultBase();
            }
            else if (request.Section.Name == "Labor Instructions")
            {
                // The lookup is by exact name, and its result's Id is used directly in the next
                // line.
                var instructionsSection = getSectionByNameQueryHandler.Execute(new GetSectionByNameQuery("Dr. Instructions for Labor"));
                contents = getContentsBySectionHandler.Execute(new GetContentsBySectionQuery(instructionsSection.Id));
                messenger.Publish(new ShowSectionContentsMessage("Dr. Instructions for Labor", "dr-instructions-for-labor", contents));
            }
            else
            {
                // Contents are fetched by the section's own Id, and its Name and Key are passed
                // along unchanged.
                contents = getContentsBySectionHandler.Execute(new GetContentsBySectionQuery(request.Section.Id));

                if (request.Section.Name == "Terms of Use")
                {
                    foreach (var content in contents)
                    {
                        (content.Properties as HtmlProperties).Markup = (content.Properties as HtmlProperties).Markup;
                    }
                }

                messenger.Publish(new ShowSectionContentsMessage(request.Section.Name, request.Section.Key, contents));
            }

            return new CommandResultBase();
        }
    }
}

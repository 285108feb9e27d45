/*
 * Keeps the local sections, contents, layouts and default form values in step with the server's
 * app configuration. Execute reads the last applied version from a file, requests the
 * configuration with that version, and seeds default phone entries. The callback compares versions
 * through the shared currentVersion field. On a change it clears the stored configuration, rebuilds
 * layouts, default responses, and sections with their contents, and then saves the new version;
 * otherwise it reloads the stored sections. Both paths publish a SectionsUpdatedMessage.
 */
using System;
using System.Collections.Generic;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.PubSub;
using Newtonsoft.Json;
using Cysarex.Pregnancy.Mobile.Core.Caching;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Features.Layouts;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PhoneNumbers;
using Cysarex.Pregnancy.Mobile.Core.Network;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;
using Cysarex.Pregnancy.Shared.Configuration;
using System.Net;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Configuration
{
    public class SyncAppConfigurationCommandHandler : ICommandHandler<SyncAppConfigurationCommand>
    {
        private const string CurrentVersionFileName = "CurrentVersion.txt";
        private readonly IDbContext context;
        private readonly IApiService apiService;
        private readonly IMessenger messenger;
        private readonly IFileService fileService;

        /// <summary>
        /// Execute sets this before the request and the callback reads it, so the version passes
        /// between them through this instance.
        /// </summary>
        private string currentVersion;

        public SyncAppConfigurationCommandHandler(IDbContext context, IApiService apiService, IMessenger messenger, IFileService fileService)
        {
            this.messenger = messenger;
            this.apiService = apiService;
            this.context = context;
            this.fileService = fileService;
        }

        public CommandResultBase Execute(SyncAppConfigurationCommand request)
        {
            // A missing file reads as an empty string, so the query parameter is always sent.
            currentVersion = fileService.GetFileContents(CurrentVersionFileName) ?? string.Empty;
            // Encoding stops characters in the version from breaking the query string.
            var encodedVersion = WebUtility.UrlEncode(currentVersion);

            apiService.Get<AppConfiguration>($"Pregnancy/Configuration?currentVersion={encodedVersion}", AppConfigurationRetrieved, CacheRetrievalOption.Never);

            // Runs right after Get returns, independently of the callback.
            AddDefaultPhoneNumbers();

            return new CommandResultBase();
        }

        private void AppConfigurationRetrieved(AppConfiguration config)
        {
            List<Section> sections;

            // Differing versions replace the stored configuration; matching versions skip all
            // writes and reuse what is stored.
            if (currentVersion != config.Version)
            {
                currentVersion = config.Version;

                // Only default responses are removed, so answers the user entered survive the
                // update.
                context.DeleteWhere<FormResponse>(x => x.IsDefault);
                context.DeleteAll<Section>();
                context.DeleteAll<Content>();
                context.DeleteAll<Layouts.Layout>();

                UpdateLayouts(config.Layouts);
                UpdateForms(config.Forms);
                sections = UpdateSections(config.Sections);

                // Saved last, so a failed update is tried again by the next sync.
                fileService.SaveToFile(CurrentVersionFileName, config.Version);
            }
            else
            {
                sections = context.Set<Section>().ToList();
            }

            // Published on both paths, so subscribers receive sections even when nothing changed.
            messenger.Publish(new SectionsUpdatedMessage(sections));
        }

        private void UpdateLayouts(List<Shared.Layouts.LayoutDto> layouts)
        {
            foreach (var layoutDto in layouts)
            {
                var layout = new Layouts.Layout { Key = layoutDto.Key, Template = layoutDto.Template };
                context.Save(layout);
            }
        }

        private void UpdateForms(List<Shared.Forms.FormDto> forms)
        {
            foreach (var formDto in forms)
            {
                // IsDefault marks these rows so a reset keeps them and the next version change
                // replaces them.
                var formResponse = new FormResponse { Key = formDto.Key, Value = formDto.DefaultValue, IsDefault = true };
                context.Save(formResponse);
            }
        }

        private List<Section> UpdateSections(List<Shared.Sections.SectionTreeDto> sectionTrees)
        {
            var sections = new List<Section>();

            foreach (var sectionTree in sectionTrees)
            {
                var section = new Section
                {
                    Name = sectionTree.Name,
                    Key = sectionTree.Key,
                    SortOrder = sectionTree.SortOrder,
                    ParentSectionId = sectionTree.ParentSectionId,
                    Type = sectionTree.Type,
                    ImageName = sectionTree.ImageName,
                    StartWeek = sectionTree.StartWeek,
                    EndWeek = sectionTree.EndWeek
                };

                sections.Add(section);

                // Saved before its contents because each content takes section.Id as its
                // SectionId, which relies on Save having set the id.
                context.Save(section);

                foreach (var dto in sectionTree.Contents)
                {
                    var content = new Content
                    {
                        SortOrder = dto.SortOrder,
                        SectionId = section.Id,
                        Type = dto.Type,
                        Properties = JsonConvert.SerializeObject(dto.Properties)
                    };

                    context.Save(content);
                }
            }

            return sections;
        }

        private void AddDefaultPhoneNumbers()
        {
            // Seeds only into an empty table, so existing entries are never overwritten.
            if (context.Set<PhoneNumber>().Any())
            {
                return;
            }

            context.Save(new PhoneNumber
            {
                Title = "Your Doctor"
            });

            context.Save(new PhoneNumber
            {
                Title = "Pediatrician"
            });

            context.Save(new PhoneNumber
            {
                Title = "Poison Control",
                Number = "1-800-222-1222"
            });
        }
    }
}

/*
 * Builds class detail markup from two stored layout templates. Execute loads the session and class
 * templates by key and fills the session template once per session, using the date and time
 * formatters. It joins those pieces and inserts the joined text into the class template, together
 * with the class's name, introduction and link.
 */
using System.Linq;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Extensions;
using Cysarex.Pregnancy.Mobile.Core.Features.Layouts;
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Classes
{
    public class ClassDetailsMarkupCommandHandler : ICommandHandler<ClassDetailsMarkupCommand, string>
    {
        private readonly IQueryHandler<GetLayoutByKeyQuery, string> getLayoutByKeyQueryHandler;

        public ClassDetailsMarkupCommandHandler(IQueryHandler<GetLayoutByKeyQuery, string> getLayoutByKeyQueryHandler)
        {
            this.getLayoutByKeyQueryHandler = getLayoutByKeyQueryHandler;
        }

        public CommandResultBase<string> Execute(ClassDetailsMarkupCommand request)
        {
            var sessionTemplate = getLayoutByKeyQueryHandler.Execute(new GetLayoutByKeyQuery("class-details-session"));
            var classTemplate = getLayoutByKeyQueryHandler.Execute(new GetLayoutByKeyQuery("class-details"));

            // If either layout is missing, no markup is built and the validation error is returned
            // as a string-typed result.
            if (sessionTemplate == null || classTemplate == null)
            {
                return request.HasError("Layout", "Layout for class details could not be found.").ConvertTo<string>();
            }

            var sessionMappings = new TemplateMapping<ClassSessionDto>();
            sessionMappings.AddMap("date", GetDate);
            sessionMappings.AddMap("time", GetTime);

            // The pieces are joined with no separator, so a class with no sessions yields an empty
            // string here.
            var sessionMarkup = string.Join(string.Empty, request.Class.Sessions.Select(x => sessionMappings.PopulateTemplate(sessionTemplate, x)));

            var classMappings = new TemplateMapping<ClassDto>();
            classMappings.AddMap("name", x => x.TopicName);
            classMappings.AddMap("description", x => x.Introduction);
            classMappings.AddMap("url", x => x.Url);
            classMappings.AddMap("sessions", x => sessionMarkup);

            return classMappings.PopulateTemplate(classTemplate, request.Class).AsResult();
        }

        /// <summary>
        /// A missing start date gives "N/A"; otherwise the value is converted to local time before
        /// it is formatted.
        /// </summary>
        public static string GetDate(ClassSessionDto session)
        {
            if (!session.StartDate.HasValue)
            {
                return "N/A";
            }

            return session.StartDate.Value.ToLocalTime().ToFullDateString();
        }

        public static string GetTime(ClassSessionDto session)
        {
            // Both ends are required; if either is missing, the whole time range shows "N/A"
            // rather than half a range.
            if (!session.StartDate.HasValue || !session.EndDate.HasValue)
            {
                return "N/A";
            }

            return $"{session.StartDate.ToLocalTimeString()} - {session.EndDate.ToLocalTimeString()}";
        }
    }
}

/*
 * Replaces each {{key}} placeholder in a markup with the stored form answer for that key, looking
 * each one up through the form response query handler, and returns the result or an error when
 * there is no markup.
 */
using System.Text.RegularExpressions;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Queries;
using Cysarex.Pregnancy.Mobile.Core.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Forms
{
    /// <summary>
    /// Fills the form-key placeholders of a markup ({{form-key}}, as layouts write them) with the stored answers
    /// </summary>
    public class ReplaceFormKeysWithValuesCommand : ICommand<string>
    {
        public ReplaceFormKeysWithValuesCommand(string markup)
        {
            Markup = markup;
        }

        public string Markup { get; }
    }

    public class ReplaceFormKeysWithValuesCommandHandler : ICommandHandler<ReplaceFormKeysWithValuesCommand, string>
    {
        /// <summary>
        /// Matches two braces, optional spaces, a key with no braces or whitespace, optional spaces
        /// and two braces, so "{{ due-date }}" captures "due-date".
        /// </summary>
        private static readonly Regex Placeholder = new Regex(@"\{\{\s*([^{}\s]+)\s*\}\}");
        private readonly IQueryHandler<GetFormResponseQuery, string> getFormResponseQueryHandler;

        public ReplaceFormKeysWithValuesCommandHandler(IQueryHandler<GetFormResponseQuery, string> getFormResponseQueryHandler)
        {
            this.getFormResponseQueryHandler = getFormResponseQueryHandler;
        }

        public CommandResultBase<string> Execute(ReplaceFormKeysWithValuesCommand request)
        {
            if (request.Markup == null)
            {
                // Only a null markup is an error; an empty string is returned empty.
                return request.HasError("Markup", "There is no markup.").ConvertTo<string>();
            }

            // Each match is looked up separately, so a key used twice is queried twice, and a null
            // answer leaves nothing in place of the placeholder.
            return Placeholder.Replace(request.Markup, x => getFormResponseQueryHandler.Execute(new GetFormResponseQuery(x.Groups[1].Value))).AsResult();
        }
    }
}

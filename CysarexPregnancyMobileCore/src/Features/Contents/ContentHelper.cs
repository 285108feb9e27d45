/*
 * Builds ContentDto items in code, each wrapping a properties object whose Type the private Create
 * copies onto the DTO. ConvertToReadonlyContents turns inputs into HTML items. It asks the
 * caller's getValue for each answer, formats it with FormHelper.FormatResponse, and keeps each
 * item's section and sort order so the list still sorts the same.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
using Cysarex.Pregnancy.Mobile.Core.Layout;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Contents
{
    /// <summary>
    /// Builds the contents that the app makes itself (onboarding, help, read-only views)
    /// </summary>
    public static class ContentHelper
    {
        public static ContentDto CreateHtml(string markup)
        {
            return Create(new HtmlProperties { Type = ContentType.HTML, Markup = markup });
        }

        public static ContentDto CreateHasMultipleBabiesInput()
        {
            // The stored answers are the option strings "Yes" and "No", which
            // FormHelper.ParseToBool reads back as true and false.
            return CreateRadioInput("has-multiple-babies", "Are you expecting more than one baby?", RadioDisplayType.RadioButton, "Yes", "No");
        }

        public static ContentDto CreateNumberOfBabiesInput()
        {
            // The stored answer is the option string "2" or "3", which FormHelper.ParseToInt can
            // read back as a number.
            return CreateRadioInput("number-of-babies", "How many babies?", RadioDisplayType.Segmented, "2", "3");
        }

        public static ContentDto CreateTextInput(string key, string label = null, string placeholder = null)
        {
            return Create(new TextProperties { Type = ContentType.Text, Key = key, Label = label, Placeholder = placeholder });
        }

        public static ContentDto CreateRadioInput(string key, string label, string displayType, params string[] options)
        {
            // options is copied into a new list, so later changes to the caller's array do not
            // reach the properties; calling with no options gives an empty list.
            return Create(new RadioProperties { Type = ContentType.Radio, Key = key, Label = label, DisplayType = displayType, Options = options.ToList() });
        }

        public static ContentDto CreateDateInput(string key, string label, string placeholder)
        {
            return Create(new DateProperties { Type = ContentType.Date, Key = key, Label = label, Placeholder = placeholder });
        }

        /// <summary>
        /// A new list in which each input shows as HTML: its label in bold, then its answer
        /// </summary>
        public static List<ContentDto> ConvertToReadonlyContents(List<ContentDto> contents, Func<InputProperties, string> getValue)
        {
            return contents.Select(content =>
            {
                // Items whose properties are not inputs, including items with null properties,
                // pass through as the same object.
                if (!(content.Properties is InputProperties input))
                {
                    return content;
                }

                // FormatResponse gives null for an empty answer, and concatenating null adds
                // nothing, so an unanswered input shows only its bold label and a line break; a
                // checkbox answered "true" ends in "Yes".
                var value = FormHelper.FormatResponse(input, getValue(input));
                var html = CreateHtml(TextParams.BoldStart + input.Label + TextParams.BoldEnd + TextParams.LineBreak + value);
                // The HTML item is new, so it takes the source item's section and sort order to
                // keep the same place when contents are sorted.
                html.SectionId = content.SectionId;
                html.SortOrder = content.SortOrder;
                return html;
            }).ToList();
        }

        private static ContentDto Create(IProperties properties)
        {
            return new ContentDto { Type = properties.Type, Properties = properties };
        }
    }
}

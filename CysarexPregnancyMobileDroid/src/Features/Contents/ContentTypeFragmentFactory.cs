/*
 * Turns one content item into the fragment that displays it, choosing by the item's type string.
 * Each branch resolves a fragment from the app container, hands it the item's properties cast to
 * the matching properties type, and attaches the input handler. Checkbox items take one further
 * choice, between a checkbox fragment and a switch fragment, based on their display type.
 */
using System;
using Cysarex.Pregnancy.Mobile.Core.Features.Contents;
using Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers;
using Cysarex.Pregnancy.Shared.Contents;
using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents
{
    public static class ContentTypeFragmentFactory
    {
        public static ContentFragment Create(ContentDto content, IInputHandler inputHandler)
        {
            // Matching is exact and case-sensitive, and an unknown type throws instead of
            // returning null, so a caller gets either a fragment or an exception.
            switch (content.Type)
            {
                case "HTML":
                    return Construct<HtmlContentFragment, HtmlProperties>(content.Properties, inputHandler);
                case "Text Input":
                    return Construct<TextInputContentFragment, TextProperties>(content.Properties, inputHandler);
                case "Date Input":
                    return Construct<DateInputContentFragment, DateProperties>(content.Properties, inputHandler);
                case "Checkbox Input":
                    return GetCheckboxContentController(content.Properties, inputHandler);
                case "Radio Input":
                    return Construct<RadioInputContentFragment, RadioProperties>(content.Properties, inputHandler);
                case "Map":
                    return Construct<MapContentFragment, MapProperties>(content.Properties, inputHandler);
                case "Section Nav":
                    return Construct<SectionNavContentFragment, SectionNavProperties>(content.Properties, inputHandler);
                default:
                    throw new Exception($"Can't resolve implementation cell view for {content.Type} content");
            }
        }

        private static ContentFragment GetCheckboxContentController(IProperties properties, IInputHandler inputHandler)
        {
            var checkboxProperties = (CheckboxProperties)properties;
            // Any display type other than exactly "Checkbox", including null, yields the switch
            // fragment.
            var isCheckboxType = checkboxProperties.DisplayType == "Checkbox";

            return isCheckboxType
                ? Construct<CheckboxInputContentFragment, CheckboxProperties>(properties, inputHandler)
                : Construct<SwitchInputContentFragment, CheckboxProperties>(properties, inputHandler);
        }

        private static ContentFragment Construct<TController, TProperties>(IProperties properties, IInputHandler inputHandler) 
            where TController: ContentTypeFragment<TProperties> 
            where TProperties: IProperties
        {
            // The cast throws InvalidCastException when the item's properties are not of the type
            // its content type calls for.
            return App.Resolve<TController>()
                .WithProperties((TProperties) properties)
                .UsingInputHandler(inputHandler);
        }
    }
}

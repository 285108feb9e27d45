/*
 * Checkbox input settings with a display-type string, such as a CheckboxDisplayType value.
 */
namespace Cysarex.Pregnancy.Shared.Properties
{
    public class CheckboxProperties : InputProperties
    {
        public string DisplayType { get; set; }
    }
}

/*
 * Allowed display-type strings for a checkbox input.
 */
namespace Cysarex.Pregnancy.Shared.Properties
{
    public static class CheckboxDisplayType
    {
        public const string Switch = "Switch";
        public const string Checkbox = "Checkbox";
    }
}

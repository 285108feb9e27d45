/*
 * Allowed display-type strings for a radio input.
 */
namespace Cysarex.Pregnancy.Shared.Properties
{
    public static class RadioDisplayType
    {
        public const string RadioButton = "Radio Buttons";
        public const string Segmented = "Segmented";
    }
}

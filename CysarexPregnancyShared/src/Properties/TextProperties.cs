/*
 * Text input settings: placeholder text and whether the input is numeric.
 */
namespace Cysarex.Pregnancy.Shared.Properties
{
    public class TextProperties : InputProperties
    {
        public string Placeholder { get; set; }
        public bool IsNumeric { get; set; }
    }
}

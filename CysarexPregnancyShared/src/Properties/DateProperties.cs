/*
 * Date input settings: placeholder text and whether a time is included.
 */
namespace Cysarex.Pregnancy.Shared.Properties
{
    public class DateProperties : InputProperties
    {
        public string Placeholder { get; set; }
        public bool IncludeTime { get; set; }
    }
}

/*
 * Week-by-week content settings: a subtitle and a term string.
 */
namespace Cysarex.Pregnancy.Shared.Properties
{
    public class WeekByWeekProperties : IProperties
    {
        public string Type { get; set; }
        public string Subtitle { get; set; }
        public string Term { get; set; }
    }
}

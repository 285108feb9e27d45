/*
 * Navigation content made of an image name, text, a nav type string and a section key.
 */
namespace Cysarex.Pregnancy.Shared.Properties
{
    public class SectionNavProperties : IProperties
    {
        public string Type { get; set; }
        public string ImageName { get; set; }
        public string Text { get; set; }
        public string SectionNavType { get; set; }
        public string SectionKey { get; set; }
    }
}

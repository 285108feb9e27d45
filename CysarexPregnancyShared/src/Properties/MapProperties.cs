/*
 * Map content carries only its Type and has no further settings.
 */
namespace Cysarex.Pregnancy.Shared.Properties
{
    public class MapProperties : IProperties
    {
        public string Type { get; set; }
    }
}

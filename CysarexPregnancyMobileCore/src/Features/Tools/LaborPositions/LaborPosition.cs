/*
 * Plain data for one labor position: its display name, description text and image name.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborPositions
{
    public class LaborPosition
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string ImageName { get; set; }
    }
}

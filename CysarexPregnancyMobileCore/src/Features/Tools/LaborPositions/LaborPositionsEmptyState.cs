/*
 * Fixed caption, image name and message for the labor positions tool when it has nothing to show;
 * ShowModal is false.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.LaborPositions
{
    public class LaborPositionsEmptyState : IEmptyState<LaborPosition>
    {
        public string ButtonText => "View Labor Positions";
        public string ImageName => "laborPositions";
        public string Message => "Use this tool to learn about various body positions that may assist you during labor.";
        public bool ShowModal => false;
    }
}

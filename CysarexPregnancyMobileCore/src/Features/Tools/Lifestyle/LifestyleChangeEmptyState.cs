/*
 * Fixed image, message and button caption for an empty lifestyle change log. Unlike the other
 * tools' empty states in this group, it sets ShowModal to true.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Lifestyle
{
    public class LifestyleChangeEmptyState : IEmptyState<LifestyleChange>
    {
        public string ImageName => "healthyLifestyleChanges";
        public string Message => "Use this tool to keep track of healthy lifestyle changes you would like to make during your pregnancy.";
        public string ButtonText => "Add Lifestyle Change Entry";
        public bool ShowModal => true;
    }
}

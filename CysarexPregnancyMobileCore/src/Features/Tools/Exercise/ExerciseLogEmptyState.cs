/*
 * Empty-log text and image for exercise; unlike the other tools here, ShowModal true opens the
 * entry modal right away.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.Exercise
{
    public class ExerciseLogEmptyState : IEmptyState<ExerciseSession>
    {
        public string ImageName => "exerciseLog";
        public string Message => "Use this tool to track exercises you do as well as how you feel. ";
        public string ButtonText => "Add Exercise Entry";
        public bool ShowModal { get => true; }
    }
}

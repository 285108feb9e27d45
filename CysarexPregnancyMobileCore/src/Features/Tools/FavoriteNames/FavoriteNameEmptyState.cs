/*
 * Text, image and button label shown when no baby names are saved; ShowModal false stops the add
 * modal from opening by itself.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.FavoriteNames
{
    public class FavoriteNameEmptyState : IEmptyState<FavoriteName>
    {
        public string ImageName => "babyNames";
        public string Message => "Use this tool to keep track of favorite potential names for your baby.";
        public string ButtonText => "Add Favorite Baby Name";
        public bool ShowModal { get => false; }    // turn off immediately loading the Modal

    }
}

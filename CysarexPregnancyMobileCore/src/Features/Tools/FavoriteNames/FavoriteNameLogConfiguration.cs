/*
 * Defines the baby name table with name and gender columns. Favorites are drawn bold, and names no
 * longer in the running are struck through.
 */
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.FavoriteNames
{
    public class FavoriteNameLogConfiguration : LogConfiguration<FavoriteName>
    {
        public FavoriteNameLogConfiguration() : base("Favorite Names for Baby")
        {
            AddColumn("Name", x => x.Name);
            AddColumn("Gender", x => x.Type);

            BoldWhen = IsBold;
            StrikeWhen = IsStrike;
        }

        private static bool IsBold(FavoriteName name)
        {
            return name.IsFavorite;
        }

        private static bool IsStrike(FavoriteName name)
        {
            return !name.InRunning;
        }
    }
}

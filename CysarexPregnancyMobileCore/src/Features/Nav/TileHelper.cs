/*
 * Lays out square tiles in a two-column grid with 15-unit padding at the edges and between tiles.
 * For example, a width of 375 gives a tile size of 165, and index 3 sits at x 195 (165 + 30), row
 * 1, y 195. Three tiles take two rows, for a total height of 375.
 */
using Cysarex.Pregnancy.Shared.Extensions;

namespace Cysarex.Pregnancy.Mobile.Core.Features.Nav
{
    public static class TileHelper
    {
        private const float Padding = 15;

        public static float GetTileSize(float screenWidth)
        {
            return (screenWidth - 45) / 2; // 15 padding between columns, 15 padding on the edges
        }

        public static float GetX(int index, float tileSize)
        {
            // The 30 is the 15 left padding plus the 15 gap between columns.
            return index.IsOdd() ? tileSize + 30 : Padding;
        }

        public static float GetY(int index, float tileSize)
        {
            int row = index / 2;
            return row * tileSize + (row + 1) * Padding;
        }

        public static float GetTotalHeight(int tileCount, float tileSize)
        {
            var totalRows = tileCount / 2;
            totalRows += tileCount.IsOdd() ? 1 : 0;
            return totalRows * tileSize + (totalRows + 1) * Padding;
        }
    }
}

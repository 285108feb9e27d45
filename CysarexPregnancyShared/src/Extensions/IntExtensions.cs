/*
 * Tests parity; value % 2 is -1 for negative odd numbers, so those count as odd as well.
 */
namespace Cysarex.Pregnancy.Shared.Extensions
{
    public static class IntExtensions
    {
        public static bool IsOdd(this int value)
        {
            return value % 2 != 0;
        }
    }
}

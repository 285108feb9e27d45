/*
 * Font family names; LogStyle passes the same strings as literals rather than through these
 * constants.
 */
namespace Cysarex.Pregnancy.Shared.Layouts
{
    public static class FontName
    {
        public const string SimpleLineIcons = "simple-line-icons";
        public const string OpenSans = "OpenSans";
        public const string OpenSansBold = "OpenSans-Bold";
        public const string OpenSansSemiBold = "OpenSans-Semibold";
    }
}

/*
 * String labels for the three diaper change kinds: wet, dirty, or both.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.DiaperLog
{
    public static class DiaperChangeType
    {
        public const string Wet = "Wet";
        public const string Dirty = "Dirty";
        public const string Both = "Both";
    }
}

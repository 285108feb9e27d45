/*
 * String constants for the three name categories: boy, girl and gender-neutral.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools.FavoriteNames
{
    public static class NameType
    {
        public const string Boy = "Boy";
        public const string Girl = "Girl";
        public const string GenderNeutral = "Gender-Neutral";
    }
}

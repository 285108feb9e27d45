/*
 * Declares an empty, non-static class in the extensions namespace.
 */
namespace Cysarex.Pregnancy.Mobile.Core.Extensions
{
    public class ObjectExtensions
    { }
}

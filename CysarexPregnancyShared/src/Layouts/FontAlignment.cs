/*
 * Horizontal text alignment; FontStyle uses Left when no alignment is given.
 */
namespace Cysarex.Pregnancy.Shared.Layouts
{
    public enum FontAlignment
    {
        Left,
        Center,
        Right
    }
}

namespace Cysarex.Pregnancy.Mobile.Core.Features.Tools
{
    /// <summary>
    /// The empty state shown for a tool of T while it has no items
    /// </summary>
    public interface IEmptyState<T> : IEmptyState
    {
    }
}

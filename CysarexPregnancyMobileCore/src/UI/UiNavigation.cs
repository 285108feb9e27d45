/*
 * A generic delegate that receives the newly selected item of type T.
 */
namespace Cysarex.Pregnancy.Mobile.Core.UI
{   
    public delegate void SelectedItemChangedEvent<T>(T item);
}

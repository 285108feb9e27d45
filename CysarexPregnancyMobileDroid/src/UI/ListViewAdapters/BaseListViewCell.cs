using Android.Views;

namespace Cysarex.Pregnancy.Mobile.Droid.UI.ListViewAdapters
{
    /// <summary>
    /// The view holder of one list or grid cell: the adapter inflates GetLayoutId, lets the cell find
    /// its views once, keeps the cell in the view's Tag and binds an item each time the view is shown.
    /// </summary>
    public abstract class BaseListViewCell<T> : Java.Lang.Object
    {
        public T CurrentItem { get; private set; }

        public abstract int GetLayoutId();

        public abstract void InitializeViewHolder(View view);

        protected abstract void OnItemBound();

        public void BindItem(T item)
        {
            CurrentItem = item;
            OnItemBound();
        }
    }
}

/*
 * Base fragment for panes listing items of a reference type T, supplied by subclasses through
 * GetItems.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Nav
{
    public abstract class PaneNavFragment<T> : BaseFragment where T : class
    {
        protected abstract List<T> GetItems();
    }
}

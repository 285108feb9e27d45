/*
 * Base for fragments that gets the mediator, messenger and alert view from the app container when
 * it is constructed. It runs Configure on resume and, on pause, Deconfigure followed by dropping
 * every messenger subscription made through either Subscribe overload, so subscriptions only hold
 * while the fragment is resumed. ResolveFragment logs the requested type's name in a static list
 * shared across all fragments and builds the instance through the Resolver delegate, which must be
 * set before use. CollectionFragment adds a list of child fragments that are disposed along with
 * their parent.
 */
using System;
using System.Collections.Generic;
using Android.Support.V4.App;
using Plugin.CurrentActivity;
using Envoc.Core.Common.PubSub;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Shared

{
	public class BaseFragment : Fragment
	{
		protected IMessenger Messenger;
		protected IAlertView AlertView;
		protected IAsyncMediator Mediator { get; set; }

		protected Func<Type, object> Resolver { get; set; }

		/// <summary>
		/// Shared by every fragment; names are appended on each ResolveFragment call, repeats
		/// included, and nothing here removes them.
		/// </summary>
		public static List<string> LiveFragments = new List<string>();

		readonly List<ISubscription> subscriptions = new List<ISubscription>();

		public BaseFragment()
		{
            Mediator = App.Resolve<IAsyncMediator>();
			Messenger = App.Resolve<IMessenger>();
            AlertView = App.Resolve<IAlertView>();
		}

		protected T ResolveFragment<T>() where T: BaseFragment
		{
			return (T)ResolveFragment(typeof(T));
		}

		protected Fragment ResolveFragment(Type type)
		{
			LiveFragments.Add(type.Name);
			return (Fragment)Resolver(type);
		}

		public override void OnResume()
		{
			base.OnResume();
			Configure();
		}

		public override void OnPause()
		{
			base.OnPause();
			Deconfigure();
			Unsubscribe();
		}

		protected Subscription<T> Subscribe<T>(Action<T> action)
		{
			var subscription = Messenger.Subscribe(this, action);
			this.subscriptions.Add(subscription);
			return subscription;
		}

		/// <summary>
		/// Registers this fragment with no handler delegate; the subscription is still tracked, so
		/// it is dropped on pause like the others.
		/// </summary>
		protected Subscription<T> Subscribe<T>()
		{
			var subscription = Messenger.Subscribe<T>(this);
			this.subscriptions.Add(subscription);
			return subscription;
		}

		protected virtual void Configure()
		{
		}

		protected virtual void Deconfigure()
		{
		}

		void Unsubscribe()
		{
			// The list is emptied after the loop so a second pause does not unsubscribe the same
			// entries twice.
			foreach (var subscription in this.subscriptions)
			{
				this.Messenger.Unsubscribe(subscription);
			}

			this.subscriptions.Clear();
		}
	}

    /// <summary>
    /// Holds child fragments of one type; subclasses fill ChildFragments, and each child is
    /// disposed once the parent's own disposal has run.
    /// </summary>
    public abstract class CollectionFragment<T> : BaseFragment where T : BaseFragment
    {
        protected List<T> ChildFragments { get; }

        protected CollectionFragment()
        {
            ChildFragments = new List<T>();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            ChildFragments.ForEach(x => x.Dispose());
        }
    }
}

/*
 * Base for dialog fragments that gets the mediator and messenger from the app container when it is
 * constructed. On resume it runs Configure; on pause it runs Deconfigure and then drops every
 * messenger subscription made through Subscribe, so subscriptions last for a single resumed period
 * and must be made again in Configure if needed. ResolveFragment records the requested type's name
 * in a static list and builds the fragment through the Resolver delegate, which a subclass must
 * set first.
 */
using System;
using System.Collections.Generic;
using Android.Support.V4.App;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Envoc.Core.Common.PubSub;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Shared
{

    public abstract class BaseDialogFragment : DialogFragment
    {
        protected IMessenger Messenger;
        protected IAsyncMediator Mediator { get; set; }
        protected Func<Type, object> Resolver { get; set; }

        /// <summary>
        /// Static, so it is shared by every dialog fragment; each ResolveFragment call appends a
        /// name, duplicates included, and nothing here removes them.
        /// </summary>
        public static List<string> LiveControllers = new List<string>();
        readonly List<ISubscription> subscriptions = new List<ISubscription>();



        protected BaseDialogFragment()
        {
            Mediator = App.Resolve<IAsyncMediator>();
            Messenger = App.Resolve<IMessenger>();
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


        protected T ResolveFragment<T>() where T : BaseDialogFragment
        {
            return (T)ResolveFragment(typeof(T));
        }

        protected DialogFragment ResolveFragment(Type type)
        {
            LiveControllers.Add(type.Name);
            return (DialogFragment)Resolver(type);
        }

        protected virtual void Configure()
        {
        }

        protected virtual void Deconfigure()
        {
        }

        /// <summary>
        /// Each subscription is tracked so the pause step can undo it; the returned object lets the
        /// caller keep a handle as well.
        /// </summary>
        protected Subscription<T> Subscribe<T>(Action<T> action)
        {
            var subscription = Messenger.Subscribe(this, action);
            this.subscriptions.Add(subscription);
            return subscription;
        }

        void Unsubscribe()
        {
            // After unsubscribing, the list is cleared so a later pause does not unsubscribe the
            // same entries again.
            foreach (var subscription in this.subscriptions)
            {
                this.Messenger.Unsubscribe(subscription);
            }

            this.subscriptions.Clear();
        }
    }
}

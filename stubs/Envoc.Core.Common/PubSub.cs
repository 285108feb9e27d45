// Stands in for the app maker's Envoc.Core.Common library (not served anywhere): the in-process message bus.
// Delivery is synchronous, on the publisher's thread, to a snapshot of the subscriptions for the message's type.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Envoc.Core.Common.PubSub
{
    public interface ISubscription
    {
    }

    public class Subscription<T> : ISubscription
    {
        internal Subscription(Action<T> action)
        {
            Action = action;
        }

        internal Action<T> Action { get; }
    }

    public interface IMessenger
    {
        Subscription<T> Subscribe<T>(object subscriber, Action<T> action);

        Subscription<T> Subscribe<T>(object subscriber);

        void Unsubscribe(ISubscription subscription);

        void Publish<T>(T message);

        void Publish<T>() where T : new();
    }

    public class Messenger : IMessenger
    {
        private readonly List<ISubscription> subscriptions = new List<ISubscription>();

        public Subscription<T> Subscribe<T>(object subscriber, Action<T> action)
        {
            var subscription = new Subscription<T>(action);
            lock (subscriptions)
            {
                subscriptions.Add(subscription);
            }
            return subscription;
        }

        public Subscription<T> Subscribe<T>(object subscriber)
        {
            return Subscribe<T>(subscriber, null);
        }

        public void Unsubscribe(ISubscription subscription)
        {
            lock (subscriptions)
            {
                subscriptions.Remove(subscription);
            }
        }

        public void Publish<T>(T message)
        {
            List<Subscription<T>> matching;
            lock (subscriptions)
            {
                matching = subscriptions.OfType<Subscription<T>>().ToList();
            }

            foreach (var subscription in matching)
            {
                bool stillSubscribed;
                lock (subscriptions)
                {
                    stillSubscribed = subscriptions.Contains(subscription);
                }
                if (stillSubscribed)
                {
                    subscription.Action?.Invoke(message);
                }
            }
        }

        public void Publish<T>() where T : new()
        {
            Publish(new T());
        }
    }
}

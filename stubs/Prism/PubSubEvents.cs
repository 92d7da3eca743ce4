// Stand-in for Prism 5's Microsoft.Practices.Prism.PubSubEvents: only the members this program calls.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Practices.Prism.PubSubEvents
{
    public enum ThreadOption
    {
        PublisherThread,
        UIThread
    }

    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    /// <summary>one event of each type; UIThread subscribers are called on the context the aggregator was made on</summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();
        private readonly SynchronizationContext uiContext = SynchronizationContext.Current;

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                EventBase result;
                if (!events.TryGetValue(typeof(TEventType), out result))
                {
                    result = new TEventType { UIContext = uiContext };
                    events[typeof(TEventType)] = result;
                }
                return (TEventType)result;
            }
        }
    }

    public abstract class EventBase
    {
        public SynchronizationContext UIContext { get; set; }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        private class Subscription
        {
            public Action<TPayload> Action;
            public ThreadOption ThreadOption;
            public Predicate<TPayload> Filter;
        }

        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public void Subscribe(Action<TPayload> action)
        {
            Subscribe(action, ThreadOption.PublisherThread, false, null);
        }

        public void Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive, null);
        }

        public void Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            Subscribe(action, threadOption, keepSubscriberReferenceAlive, null);
        }

        /// <summary>
        /// Every subscriber is held by a strong reference here and keepSubscriberReferenceAlive is
        /// ignored. Prism holds a weak reference when that flag is false, and it returns a
        /// SubscriptionToken rather than nothing.
        /// </summary>
        public void Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            lock (subscriptions)
            {
                subscriptions.Add(new Subscription { Action = action, ThreadOption = threadOption, Filter = filter });
            }
        }

        public void Unsubscribe(Action<TPayload> action)
        {
            lock (subscriptions)
            {
                subscriptions.RemoveAll(s => s.Action == action);
            }
        }

        public void Publish(TPayload payload)
        {
            List<Subscription> current;
            lock (subscriptions)
            {
                current = new List<Subscription>(subscriptions);
            }
            foreach (Subscription s in current)
            {
                if (s.Filter != null && !s.Filter(payload))
                {
                    continue;
                }
                Action<TPayload> action = s.Action;
                // A UIThread subscriber runs at once when the publisher is already on the
                // aggregator's context or when there is no such context. Prism posts each such
                // call and throws at subscription when the context is missing.
                if (s.ThreadOption == ThreadOption.UIThread && UIContext != null && SynchronizationContext.Current != UIContext)
                {
                    UIContext.Post(state => action(payload), null);
                }
                else
                {
                    action(payload);
                }
            }
        }
    }
}

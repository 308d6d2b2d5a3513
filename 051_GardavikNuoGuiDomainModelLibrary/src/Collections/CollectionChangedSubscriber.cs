/*
 * Plugs INotifyCollectionChanged into the generic EventSubscriber base: the constructor hands the
 * handler to the base, and the two overrides attach a handler to, or detach it from, a value's
 * CollectionChanged event. Both throw ArgumentNullException for a null value rather than skipping
 * it, so null values must be kept away from them.
 */
using System;
using System.Collections.Specialized;

namespace Gardavik.NuoGui.DomainModel.Library.Collections
{
    /// <summary>
    /// <see cref="EventSubscriber{TValue,THandler}"/> class for <see cref="INotifyCollectionChanged.CollectionChanged"/>.
    /// </summary>
    [Serializable]
    public class CollectionChangedSubscriber : EventSubscriber<INotifyCollectionChanged, NotifyCollectionChangedEventHandler>
    {
        public CollectionChangedSubscriber(NotifyCollectionChangedEventHandler eventHandler)
            : base(eventHandler)
        {}

        protected internal override void SubscribeToValue(INotifyCollectionChanged value, NotifyCollectionChangedEventHandler handler)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            value.CollectionChanged += handler;
        }
        protected internal override void UnsubscribeFromValue(INotifyCollectionChanged value, NotifyCollectionChangedEventHandler handler)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            value.CollectionChanged -= handler;
        }
    }
}

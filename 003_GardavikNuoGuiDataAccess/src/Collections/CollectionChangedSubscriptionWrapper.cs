using System;
using System.Collections.Specialized;
using JetBrains.Annotations;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;

namespace Gardavik.NuoGui.DataAccess.Collections
{
    /// <summary>
    /// Allows event wrapping for <see cref="INotifyCollectionChanged.CollectionChanged"/> events
    /// </summary>
    [UsedImplicitly]
    [Serializable]
    public class CollectionChangedSubscriptionWrapper : EventSubscriptionWrapper<NotifyCollectionChangedEventArgs, INotifyCollectionChanged, NotifyCollectionChangedEventHandler>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionChangedSubscriptionWrapper"/> class.
        /// </summary>
        /// <param name="sender">The <see cref="INotifyCollectionChanged"/> instance.</param>
        public CollectionChangedSubscriptionWrapper(INotifyCollectionChanged sender) : base(sender)
        {
        }

        protected override EventSubscriber<INotifyCollectionChanged, NotifyCollectionChangedEventHandler> CreateSubscriber()
        {
            return new CollectionChangedSubscriber(RaiseEvent);
        }

        /// <summary>
        /// Occurs when the contents of a collection have changed
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            // Subscriptions go through the base wrapper so handlers attach to whatever underlying
            // collection is current, not just to the sender.
            add { AddHandler(value); }
            remove { RemoveHandler(value); }
        }
    }
}

using System;
using System.ComponentModel;
using JetBrains.Annotations;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;

namespace Gardavik.NuoGui.DataAccess.Collections
{
    /// <summary>
    /// Allows event wrapping for <see cref="IBindingList.ListChanged"/> events
    /// </summary>
    [UsedImplicitly]
    [Serializable]
    public class ListChangedSubscriptionWrapper : EventSubscriptionWrapper<ListChangedEventArgs, IBindingList, ListChangedEventHandler>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ListChangedSubscriptionWrapper"/> class.
        /// </summary>
        /// <param name="sender">The <see cref="IBindingList"/> instance.</param>
        public ListChangedSubscriptionWrapper(IBindingList sender) : base(sender)
        {
        }

        protected override EventSubscriber<IBindingList, ListChangedEventHandler> CreateSubscriber()
        {
            return new ListChangedSubscriber(RaiseEvent);
        }

        /// <summary>
        /// Occurs when the list changes or an item in the list changes.
        /// </summary>
        public event ListChangedEventHandler ListChanged
        {
            // Handlers are held by the wrapper, so they survive the wrapped list being replaced
            // after a lazy load.
            add { AddHandler(value); }
            remove { RemoveHandler(value); }
        }
    }
}

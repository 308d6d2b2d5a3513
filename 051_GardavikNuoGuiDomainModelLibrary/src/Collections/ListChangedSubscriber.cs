/*
 * Connects IBindingList.ListChanged to the generic EventSubscriber base: the handler goes to the
 * base, and the overrides add it to or remove it from a value's ListChanged event, rejecting a
 * null value with ArgumentNullException. For an AssociationCollection, this goes through its
 * explicit IBindingList.ListChanged accessors, which also record serializable handlers.
 */
using System;
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.Library.Collections
{
    /// <summary>
    /// <see cref="EventSubscriber{TValue,THandler}"/> class for <see cref="IBindingList.ListChanged"/>.
    /// </summary>
    [Serializable]
    public class ListChangedSubscriber : EventSubscriber<IBindingList, ListChangedEventHandler>
    {
        public ListChangedSubscriber(ListChangedEventHandler eventHandler)
            : base(eventHandler)
        {}

        protected internal override void SubscribeToValue(IBindingList value, ListChangedEventHandler handler)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            value.ListChanged += handler;
        }
        protected internal override void UnsubscribeFromValue(IBindingList value, ListChangedEventHandler handler)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            value.ListChanged -= handler;
        }
    }
}

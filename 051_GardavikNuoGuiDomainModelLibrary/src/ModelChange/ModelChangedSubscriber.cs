using System;

namespace Gardavik.NuoGui.DomainModel.Library.ModelChange
{
    /// <summary>
    ///     The model changed subscription.
    /// </summary>
    [Serializable]
    public class ModelChangedSubscriber : EventSubscriber<INotifyModelChanged, EventHandler<ModelChangedEventArgs>>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ModelChangedSubscriber" /> class.
        /// </summary>
        /// <param name="eventHandler">
        ///     The event handler.
        /// </param>
        public ModelChangedSubscriber(EventHandler<ModelChangedEventArgs> eventHandler)
            : base(eventHandler)
        {
        }

        #region Public Methods and Operators

        /// <summary>
        ///     The subscribe to value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="handler">the event handler.</param>
        protected internal override void SubscribeToValue(INotifyModelChanged value,
                                                          EventHandler<ModelChangedEventArgs> handler)
        {
            // Subscription and unsubscription must use the same handler instance, otherwise the
            // removal does nothing and the subscription stays attached.
            value.ModelChanged += handler;
        }

        /// <summary>
        ///     The unsubscribe from value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="handler">the event handler.</param>
        protected internal override void UnsubscribeFromValue(INotifyModelChanged value,
                                                              EventHandler<ModelChangedEventArgs> handler)
        {
            // Removing a handler that was never added is ignored by the event, so a repeated
            // unsubscribe does no harm.
            value.ModelChanged -= handler;
        }

        #endregion
    }
}

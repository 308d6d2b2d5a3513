using System;

namespace Gardavik.NuoGui.DomainModel.Library.ModelChange
{
    /// <summary>
    /// The model changed subscription wrapper.
    /// </summary>
    [Serializable]
    public class ModelChangedSubscriptionWrapper : EventSubscriptionWrapper<ModelChangedEventArgs, INotifyModelChanged,
        EventHandler<ModelChangedEventArgs>>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModelChangedSubscriptionWrapper"/> class.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        public ModelChangedSubscriptionWrapper(INotifyModelChanged sender) : base(sender)
        {
        }

        #region Public Methods and Operators

        /// <summary>
        /// The create subscriber.
        /// </summary>
        /// <returns>
        /// The <see cref="EventSubscriber{TEventProvider,TEventDelegate}"/>.
        /// </returns>
        protected internal override EventSubscriber<INotifyModelChanged, EventHandler<ModelChangedEventArgs>>
            CreateSubscriber()
        {
            // Routing through this wrapper's RaiseEvent makes each forwarded event record its
            // sender before listeners see it.
            return new ModelChangedSubscriber(this.RaiseEvent);
        }

        /// <summary>
        /// Registers the sender on the event arguments and raises the event.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void RaiseEvent(INotifyModelChanged sender, ModelChangedEventArgs e)
        {
            // The sender must be set before raising, because listeners read Senders during the
            // call; a null sender throws here.
            e.SetSender(sender);
            base.RaiseEvent(sender, e);
        }

        #endregion
    }
}

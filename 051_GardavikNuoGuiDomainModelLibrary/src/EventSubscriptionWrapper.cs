/*
 * Exposes an event that mirrors events of the object held in Value, and listens to that object
 * only while the exposed event has subscribers. EventProvider calls OnFirstHandlerAdded and
 * OnLastHandlerRemoved under its subscription lock, and these switch the Enabled flag of a lazily
 * created subscriber. Derived classes supply that subscriber through CreateSubscriber. Whenever
 * RaiseEvent is called, the sender passed in is replaced with the one given to the constructor.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.Library
{
	[Serializable]
	public abstract class EventSubscriptionWrapper<TEventArgs, TValue, TEventHandler> : EventProvider<TEventArgs, TEventHandler>
		where TEventArgs : EventArgs
		where TValue : class
		where TEventHandler : class
	{
		protected EventSubscriptionWrapper(TValue sender)
		{
			_sender = sender;
		}

		private EventSubscriber<TValue, TEventHandler> EventSubscriber
		{
			get
			{
				// The subscriber is created on first use, so setting Value before any handler
				// subscribes still stores it, but it stays disabled until the first handler
				// arrives.
				if (_eventSubscriber == null)
				{
					_eventSubscriber = CreateSubscriber();
				}
				return _eventSubscriber;
			}
		}

		protected internal abstract EventSubscriber<TValue, TEventHandler> CreateSubscriber();

		public TValue Value
		{
			get
			{
				return this.EventSubscriber.Value;
			}
			set
			{
				this.EventSubscriber.Value = value;
			}
		}

		protected internal override void OnFirstHandlerAdded()
		{
			this.EventSubscriber.Enabled = true;
		}

		protected internal override void OnLastHandlerRemoved()
		{
			this.EventSubscriber.Enabled = false;
		}

		public override void RaiseEvent(object sender, TEventArgs e)
		{
			// Overload resolution picks the TValue overload declared below, which derived classes
			// can override, so this call does not recurse.
			RaiseEvent(_sender, e);
		}

		protected virtual void RaiseEvent(TValue sender, TEventArgs e)
		{
			base.RaiseEvent(sender, e);
		}

		private readonly TValue _sender;

		private EventSubscriber<TValue, TEventHandler> _eventSubscriber;
	}

    public abstract class EventSubscriptionWrapper<TEventArgs, TValue>
        : EventProvider<TEventArgs>
        where TEventArgs : EventArgs
        where TValue : class
    {
        readonly object _sender;

        EventSubscriber<TValue> _eventSubscriber;

        /// <summary>
        /// Initializes an instance of <see cref="EventSubscriptionWrapper{TEventArgs,TValue}"/>
        /// class.
        /// </summary>
        /// <param name="sender">
        /// The object that is to be returned as the sender of notification events.
        /// </param>
        protected EventSubscriptionWrapper(object sender)
        {
            _sender = sender;
        }

        EventSubscriber<TValue> EventSubscriber
        {
            get { return _eventSubscriber ?? (_eventSubscriber = CreateSubscriber()); }
        }

        protected internal abstract EventSubscriber<TValue> CreateSubscriber ();

        /// <summary>
        /// Obtains or sets and instance of <see cref="TValue"/> object of interest for
        /// event monitoring.
        /// </summary>
        /// <remarks>
        /// Effectively subscribes to or unsubscribes from events of the subscribed target object.
        /// </remarks>
        public TValue Value
        {
            get { return EventSubscriber.Value; }
            set { EventSubscriber.Value = value; }
        }

        protected internal override void OnFirstHandlerAdded ()
        {
            EventSubscriber.Enabled = true;
        }

        protected internal override void OnLastHandlerRemoved ()
        {
            EventSubscriber.Enabled = false;
        }

        public override void RaiseEvent (object sender, TEventArgs e)
        {
            // The caller's sender is discarded in favour of the object passed to the constructor.
            base.RaiseEvent(_sender, e);
        }
    }
}

using System;
using System.Linq;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Library
{
	/// <summary>
	/// _event holds every handler and _eventSerializable only those passing IsSerializable(). Only
	/// the latter is written, and it is copied into _event on deserialization.
	/// </summary>
	[Serializable]
	public abstract class EventProvider<TEventArgs, TEventHandler> where TEventArgs : EventArgs where TEventHandler : class
	{
		protected internal abstract void OnFirstHandlerAdded();

		protected internal abstract void OnLastHandlerRemoved();

		public virtual event EventHandler<TEventArgs> Event
		{
			add
			{
				if (value == null)
				{
					return;
				}

				lock (_eventSubscriptionLock)
				{
					if (!IsEventSubscribed)
					{
						// Runs inside the lock and before the handler is added, while nothing is
						// subscribed yet.
						OnFirstHandlerAdded();
					}

					if (value.IsSerializable())
					{
						_eventSerializable += value;
					}

					_event += value;
				}
			}
			remove
			{
				if (value == null)
				{
					return;
				}

				lock (_eventSubscriptionLock)
				{
					_event -= value;
					_eventSerializable -= value;
					// Also runs after removing a handler that was never added, whenever nothing is
					// left subscribed.
					if (!IsEventSubscribed)
					{
						OnLastHandlerRemoved();
					}
				}
			}
		}

		public virtual void RaiseEvent(object sender, TEventArgs e)
		{
			// Copied to a local so a concurrent unsubscribe cannot clear the field between the
			// check and the call.
			var handler = _event;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// The container keeps the source-to-converted mapping so RemoveHandler unsubscribes the
		/// same converted delegate.
		/// </summary>
		protected void AddHandler(TEventHandler value)
		{
			EventHandler<TEventArgs> convertedHandler;
			if (_eventConverterContainer.TryConvertAndRegister(value, out convertedHandler))
			{
				Event += convertedHandler;
			}
		}

		protected void RemoveHandler(TEventHandler value)
		{
			EventHandler<TEventArgs> convertedHandler;
			if (_eventConverterContainer.TryGetAndUnregister(value, out convertedHandler))
			{
				Event -= convertedHandler;
			}
		}

		internal bool IsEventSubscribed
		{
			get { return _event.HasInvocations(); }
		}

		private readonly object _eventSubscriptionLock = new object();

		[NonSerialized]
		private EventHandler<TEventArgs> _event;

		private EventHandler<TEventArgs> _eventSerializable;

		private readonly EventHandlerContainer<TEventHandler, EventHandler<TEventArgs>> _eventConverterContainer =
			new EventHandlerContainer<TEventHandler, EventHandler<TEventArgs>>();

		[System.Runtime.Serialization.OnDeserialized]
		private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Re-assign deserialized fields
			if (_eventSerializable != null)
			{
				_event = (EventHandler<TEventArgs>)_eventSerializable.Clone();
			}
		}
	}

    /// <summary>
    /// Base class to automate checks on an event being subscribed, and notify registered delegates,
    /// so that the class that uses this base class doesn't need to take care about that.
    /// </summary>
    public abstract class EventProvider<TEventArgs>
        where TEventArgs : EventArgs
    {
        /// <summary>
        /// Event being implemented
        /// </summary>
        private event EventHandler<TEventArgs> _event;

        /// <summary>
        /// Serializes add and remove so the first-handler and last-handler hooks fire exactly once
        /// per transition between empty and non-empty.
        /// </summary>
        private readonly object _eventSubscriptionLock = new object();

        /// <summary>
        /// Invoked on the first subscription of an handler to the exposed event
        /// </summary>
        protected internal abstract void OnFirstHandlerAdded ();

        /// <summary>
        /// Invoked when the last subscription of an handler from the exposed event is removed
        /// </summary>
        protected internal abstract void OnLastHandlerRemoved ();

        /// <summary>
        /// Walks through all delegates registered to the exposed event and invokes them.
        /// </summary>
        public virtual void RaiseEvent (object sender, TEventArgs e)
        {
            // Copying to a local keeps the delegate from becoming null between the check and the
            // call when another thread removes the last handler.
            var evt = _event;
            if (evt != null)
                evt(sender, e);
        }

        /// <summary>
        /// Event to subscribe to or to unsubscribe from.
        /// </summary>
        public event EventHandler<TEventArgs> Event
        {
            add
            {
                if (value != null)
                {
                    lock (_eventSubscriptionLock)
                    {
                        // The hook runs before the handler is attached, so it may start monitoring
                        // before any notification can reach the new handler.
                        if (!IsEventSubscribed)
                            OnFirstHandlerAdded();
                        _event += value;
                    }
                }
            }
            remove
            {
                if (value != null)
                {
                    lock (_eventSubscriptionLock)
                    {
                        _event -= value;
                        // Removing a handler that was never added still triggers this hook when no
                        // handlers remain.
                        if (!IsEventSubscribed)
                            OnLastHandlerRemoved();
                    }
                }
            }
        }

        /// <summary>
        /// Indicates if there are handlers subscribed to the exposed event.
        /// </summary>
        internal bool IsEventSubscribed
        {
            get
            {
                var handler = _event;
                return handler != null && handler.GetInvocationList().Any();
            }
        }
    }
}

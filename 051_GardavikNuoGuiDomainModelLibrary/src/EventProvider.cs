using System;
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
}

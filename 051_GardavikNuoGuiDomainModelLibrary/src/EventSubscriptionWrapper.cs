using System;

namespace Gardavik.NuoGui.DomainModel.Library
{
	/// <summary>
	/// Subscribes to the wrapped value only while this provider has handlers: the first handler
	/// enables the subscriber, and removing the last disables it.
	/// </summary>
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
				// Created on first use, so the abstract CreateSubscriber is not called during
				// construction.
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
			// The sender argument is ignored; events always carry the sender given at
			// construction.
			RaiseEvent(_sender, e);
		}

		protected virtual void RaiseEvent(TValue sender, TEventArgs e)
		{
			base.RaiseEvent(sender, e);
		}

		private readonly TValue _sender;

		private EventSubscriber<TValue, TEventHandler> _eventSubscriber;
	}
}

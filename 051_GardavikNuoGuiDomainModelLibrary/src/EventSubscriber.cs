/*
 * Attaches a handler to whatever object Value holds, but only while Enabled is true. Changing
 * Value detaches from the old object before attaching to the new one, and toggling Enabled
 * attaches or detaches without changing Value. The first class delegates both steps to abstract
 * methods and carries its handler, flag and serializable value across serialization. The second
 * class takes both steps as delegates and is not marked serializable.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.Library
{
	[Serializable]
	public abstract class EventSubscriber<TValue, TEventHandler>
		where TValue : class
		where TEventHandler : class
	{
		protected EventSubscriber(TEventHandler eventHandler)
		{
			// Throws InvalidOperationException unless TEventHandler derives from Delegate;
			// Delegate itself also fails, since IsSubclassOf excludes the type itself.
			this.ValidateTypeParameters();

			_eventHandler = eventHandler;
		}

		private void ValidateTypeParameters()
		{
			var eventHandlerType = typeof(TEventHandler);
			if (!eventHandlerType.IsSubclassOf(typeof(Delegate)))
			{
				throw new InvalidOperationException(
					string.Format("Type {0} is not a delegate type.", eventHandlerType));
			}
		}

		protected internal abstract void SubscribeToValue(TValue value, TEventHandler handler);

		protected internal abstract void UnsubscribeFromValue(TValue value, TEventHandler handler);

		public TValue Value
		{
			get
			{
				return _value;
			}
			set
			{
				// Assigning the same reference again does nothing, so the handler is never
				// attached twice to one object.
				if (!ReferenceEquals(_value, value))
				{
					// This runs even while disabled, so UnsubscribeFromValue must tolerate a
					// handler that is not attached.
					this.UnsubscribeValueHandler();

					_value = value;
					// A value whose type is not serializable is left out of serialization and
					// comes back as null.
					_valueSerializable = _value != null && _value.GetType().IsSerializable ? _value : null;

					this.SubscribeValueHandler();
				}
			}
		}

		public bool Enabled 
		{
			get
			{
				return _enabled;
			}
			set
			{
				if (_enabled != value)
				{
					_enabled = value;

					if (_enabled)
					{
						this.SubscribeValueHandler();
					}
					else
					{
						this.UnsubscribeValueHandler();
					}
				}
			}
		}

		private void SubscribeValueHandler()
		{
			if (_value != null && _enabled)
			{
				this.SubscribeToValue(_value, this._eventHandler);
			}
		}

		private void UnsubscribeValueHandler()
		{
			if (_value != null)
			{
				this.UnsubscribeFromValue(_value, _eventHandler);
			}
		}

		private readonly TEventHandler _eventHandler;

		[NonSerialized]
		private TValue _value;

		private TValue _valueSerializable;

		private bool _enabled;

		[System.Runtime.Serialization.OnDeserialized]
		private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Only the field is restored; SubscribeToValue is not called here, even if Enabled was
			// true.
			this._value = _valueSerializable;
		}
	}

    /// <summary>
    /// Subscribes handler to given object on enabled.
    /// </summary>
    public class EventSubscriber<TValue>
        where TValue : class
    {
        readonly System.Action<TValue> _subscription;
        readonly System.Action<TValue> _unsubscription;

        TValue _value;

        bool _enabled;

        /// <summary>
        /// Creates an instance of <see cref="EventSubscriber{TValue}"/> class.
        /// </summary>
        public EventSubscriber (System.Action<TValue> subscription, System.Action<TValue> unsubscription)
        {
            _subscription = subscription;
            _unsubscription = unsubscription;
        }

        public TValue Value
        {
            get { return _value; }
            set
            {
                // With TValue constrained to class, == compares references, so any operator
                // overloads on TValue are not used.
                if (!(_value == value))
                {
                    UnsubscribeValueHandler();
                    _value = value;
                    SubscribeValueHandler();
                }
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                    return;

                _enabled = value;
                if (_enabled)
                    SubscribeValueHandler();
                else
                    UnsubscribeValueHandler();
            }
        }

        void SubscribeValueHandler()
        {
            if (_value == null || !_enabled)
                return;

            _subscription(_value);
        }

        void UnsubscribeValueHandler()
        {
            if (_value == null)
                return;

            _unsubscription(_value);
        }
    }
}

namespace Gardavik.NuoGui.DomainModel.Library
{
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
                // Reference comparison, which ignores any == overload on TValue; the old target is
                // unsubscribed before the swap so its handler never stays attached.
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
            // A target is only subscribed while enabled, so assigning Value while disabled
            // attaches nothing until Enabled turns true.
            if (_value == null || !_enabled)
                return;

            _subscription(_value);
        }

        void UnsubscribeValueHandler()
        {
            // Unsubscription does not check Enabled, so the unsubscribe action may run for a
            // target that was never subscribed and must tolerate that.
            if (_value == null)
                return;

            _unsubscription(_value);
        }
    }
}

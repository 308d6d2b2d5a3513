/*
 * Hands out one shared event object per event type, created with its parameterless constructor on
 * the first request and returned on every later one; the lock keeps concurrent first requests from
 * creating two.
 */
using System;
using System.Collections.Generic;

namespace Gardavik.Elements.Common
{
    public class EventAggregator
    {
        private readonly Dictionary<Type, object> _events = new Dictionary<Type, object>();

        public TEvent GetEvent<TEvent>() where TEvent : new()
        {
            lock (_events)
            {
                object compositeEvent;
                if (!_events.TryGetValue(typeof(TEvent), out compositeEvent))
                {
                    compositeEvent = new TEvent();
                    _events.Add(typeof(TEvent), compositeEvent);
                }
                return (TEvent)compositeEvent;
            }
        }
    }
}

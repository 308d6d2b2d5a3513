/*
 * Keeps a list of callbacks for one payload type and calls each one, in subscription order, when a
 * payload is published; every access to the list is locked.
 */
using System;
using System.Collections.Generic;

namespace Gardavik.Elements.Common
{
    public class CompositeEvent<TPayload>
    {
        private readonly List<Action<TPayload>> _subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action)
        {
            lock (_subscribers)
            {
                _subscribers.Add(action);
            }
        }

        public void Unsubscribe(Action<TPayload> action)
        {
            lock (_subscribers)
            {
                _subscribers.Remove(action);
            }
        }

        public void Publish(TPayload payload)
        {
            Action<TPayload>[] subscribers;
            lock (_subscribers)
            {
                // Publishing works on a copy taken under the lock, so callbacks may subscribe or
                // unsubscribe while running, and their changes apply from the next publish.
                subscribers = _subscribers.ToArray();
            }
            foreach (var subscriber in subscribers)
            {
                subscriber(payload);
            }
        }
    }
}

/*
 * Event arguments that carry a single value, set once when created.
 */
using System;

namespace Gardavik.Elements.Common
{
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}

/*
 * Two event-argument types that extend the standard property-changing and property-changed
 * arguments with the list item whose property is involved and that item's index in the list. Both
 * values are set once in the constructor and are read-only to callers.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.Library.Collections
{
    public class ListItemPropertyChangingEventArgs<T> : System.ComponentModel.PropertyChangingEventArgs
    {
        public T Item { get; private set; }

        public int Index { get; private set; }

        public ListItemPropertyChangingEventArgs(T item, int index, string propertyName)
            : base(propertyName)
        {
            Index = index;
            Item = item;
        }
    }

    public class ListItemPropertyChangedEventArgs<T> : System.ComponentModel.PropertyChangedEventArgs
    {
        public T Item { get; private set; }

        public int Index { get; private set; }

        public ListItemPropertyChangedEventArgs(T item, int index, string propertyName)
            : base(propertyName)
        {
            Index = index;
            Item = item;
        }
    }
}

/*
 * Equality comparer that treats two collections as equal when they hold the same items the same
 * number of times, in any order. Equals and GetHashCode both sort with the order comparer first,
 * then compare or hash with the item comparer. The two comparers must therefore agree on which
 * items are equal, so that sorting lines equal items up.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gardavik.Collections
{
    public class UnorderedCollectionComparer<T> : IEqualityComparer<ICollection<T>>
    {
        private readonly IComparer<T> _orderComparer;
        private readonly IEqualityComparer<T> _itemComparer;

        public UnorderedCollectionComparer()
            : this(EqualityComparer<T>.Default, Comparer<T>.Default)
        {
        }

        public UnorderedCollectionComparer(IComparer<T> orderComparer)
            : this(EqualityComparer<T>.Default, orderComparer)
        {
        }

        public UnorderedCollectionComparer(IEqualityComparer<T> itemComparer)
            : this(itemComparer, Comparer<T>.Default)
        {
        }

        public UnorderedCollectionComparer(IEqualityComparer<T> itemComparer, IComparer<T> orderComparer)
        {
            _itemComparer = itemComparer;
            _orderComparer = orderComparer;
        }

        /// <summary>
        /// The count and empty checks avoid sorting. For example, {1,1,2} and {2,1,1} sort to the
        /// same sequence and are equal, while {1,1,2} and {1,2,2} have the same count but are not
        /// equal.
        /// </summary>
        public virtual Boolean Equals(ICollection<T> x, ICollection<T> y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null)
            {
                return false;
            }

            if (y == null)
            {
                return false;
            }

            if (x.Count != y.Count)
            {
                return false;
            }

            if (x.Count == 0)
            {
                return true;
            }

            var xOrdered = OrderCollection(x);
            var yOrdered = OrderCollection(y);

            return xOrdered.SequenceEqual(yOrdered, _itemComparer);
        }

        /// <summary>
        /// Sorting first makes the hash independent of item order; a null collection hashes to 0.
        /// </summary>
        public virtual Int32 GetHashCode(ICollection<T> obj)
        {
            if (obj == null)
            {
                return 0;
            }

            var ordered = OrderCollection(obj);
            return ordered.GetElementsHashCode(_itemComparer);
        }

        /// <summary>
        /// Overriding this changes how both sides are lined up before they are compared and hashed.
        /// </summary>
        protected virtual IEnumerable<T> OrderCollection(ICollection<T> source)
        {
            return source.OrderBy(x => x, _orderComparer);
        }
    }
}

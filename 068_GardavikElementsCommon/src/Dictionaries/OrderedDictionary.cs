/*
 * Keeps each entry twice: a list holds the order and a dictionary answers key lookups, and every
 * insert updates both.
 */
using System.Collections.Generic;
using System.Linq;

namespace Gardavik.Elements.Common.Dictionaries
{
    /// <summary>
    /// A dictionary that keeps its entries in insertion order; Insert places an entry at a given position.
    /// </summary>
    public class OrderedDictionary<TKey, TValue>
    {
        private readonly List<KeyValuePair<TKey, TValue>> _entries = new List<KeyValuePair<TKey, TValue>>();
        private readonly Dictionary<TKey, TValue> _lookup = new Dictionary<TKey, TValue>();

        public TValue this[TKey key]
        {
            get { return _lookup[key]; }
        }

        public IEnumerable<TValue> Values
        {
            get { return _entries.Select(x => x.Value); }
        }

        public bool Contains(TKey key)
        {
            return _lookup.ContainsKey(key);
        }

        public void Add(TKey key, TValue value)
        {
            Insert(_entries.Count, key, value);
        }

        public void Insert(int index, TKey key, TValue value)
        {
            // The lookup is updated first, so a duplicate key throws before the ordered list
            // changes. Example: Add(a), Add(b), Insert(0, c) gives Values c, a, b.
            _lookup.Add(key, value);
            _entries.Insert(index, new KeyValuePair<TKey, TValue>(key, value));
        }
    }
}

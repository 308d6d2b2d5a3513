/*
 * Decides whether two dictionaries are equal by checking that they have the same key sets and then
 * comparing each value with the value stored under the same key in the other dictionary, using the
 * supplied or default value comparer.
 */
using System.Collections.Generic;
using System.Linq;

namespace Gardavik.Collections
{
   public class DictionaryComparer<TKey, TValue> : IEqualityComparer<IDictionary<TKey, TValue>>
   {
      private readonly IEqualityComparer<TValue> _valueComparer;

      public DictionaryComparer() : this(EqualityComparer<TValue>.Default)
      {
      }

      public DictionaryComparer(IEqualityComparer<TValue> valueComparer)
      {
         _valueComparer = valueComparer;
      }

      public virtual bool Equals(IDictionary<TKey, TValue> x, IDictionary<TKey, TValue> y)
      {
         if (ReferenceEquals(x, y))
            return true;
         if (x == null)
            return false;
         if (y == null)
            return false;
         if (x.Count != y.Count)
            return false;
         // Except uses the default equality of TKey, not either dictionary's own key comparer, and
         // it is checked in both directions.
         if (x.Keys.Except(y.Keys).Any())
            return false;
         if (y.Keys.Except(x.Keys).Any())
            return false;

         // Each value of x is compared through the value comparer with the value that y's indexer
         // returns for the same key.
         return x.All(pair => _valueComparer.Equals(pair.Value, y[pair.Key]));
      }

      public virtual int GetHashCode(IDictionary<TKey, TValue> obj)
      {
         if (obj == null) return 0;
         var hashCode = 0;
         // Each entry is hashed on its own and the results are summed, so the hash does not
         // depend on the order of insertion and TKey need not be comparable.
         foreach (var key in obj.Keys)
         {
            var entryHash = key.GetHashCode();
            var value = obj[key];
            // The key hash is multiplied before the value hash is added, and a null value adds 0;
            // overflow wraps in the default unchecked context.
            entryHash = entryHash * 397 + (value != null ? _valueComparer.GetHashCode(value) : 0);
            hashCode += entryHash;
         }
         return hashCode;
      }
   }
}

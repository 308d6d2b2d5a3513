/*
 * Decides whether two collections are equal by comparing their items pairwise in enumeration
 * order, using the supplied item comparer or the type's default one.
 */
using System.Collections.Generic;
using System.Linq;

namespace Gardavik.Collections
{
   public class CollectionComparer<T> : IEqualityComparer<ICollection<T>>
   {
      private readonly IEqualityComparer<T> _itemComparer;

      public CollectionComparer() : this(EqualityComparer<T>.Default)
      {
      }

      public CollectionComparer(IEqualityComparer<T> itemComparer)
      {
         _itemComparer = itemComparer;
      }

      public virtual bool Equals(ICollection<T> x, ICollection<T> y)
      {
         if (ReferenceEquals(x, y))
            return true;
         if (x == null)
            return false;
         if (y == null)
            return false;
         // Differing counts settle the result before any item is enumerated.
         if (x.Count != y.Count)
            return false;
         return x.SequenceEqual(y, _itemComparer);
      }

      public virtual int GetHashCode(ICollection<T> obj)
      {
         // A null collection hashes to 0, which fits Equals treating two nulls as equal.
         if (obj == null) return 0;
         return obj.GetElementsHashCode(_itemComparer);
      }
   }
}

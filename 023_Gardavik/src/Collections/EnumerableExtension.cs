/*
 * Reports whether a non-generic sequence has no elements. An ICollection answers from Count; any
 * other sequence is probed with one MoveNext.
 */
using System;
using System.Collections;

namespace Gardavik.Collections
{
   public static class EnumerableExtension
   {
      public static bool IsEmpty(this IEnumerable source)
      {
         if (source == null) throw new ArgumentNullException(nameof(source));

         var collection = source as ICollection;
         if (collection != null)
            return collection.Count == 0;

         IEnumerator enumerator = null;
         // The finally block disposes the enumerator whether MoveNext finds an element, finds none
         // or throws.
         try
         {
            enumerator = source.GetEnumerator();
            if (enumerator.MoveNext())
               return false;
         }
         finally
         {
            (enumerator as IDisposable)?.Dispose();
         }
         return true;
      }
   }
}

/*
 * Clamps a value into a range, or tests a value against it, where the two limits may come in
 * either order; each method compares the value with both limits and the limits with each other,
 * and uses only the comparer's results.
 */
using System;
using System.Collections.Generic;

namespace Gardavik.Collections
{
   public static class ComparerExtensions
   {
      public static T Limit<TComparer, T>(this TComparer comparer, T value, T first, T second)
         where TComparer : IComparer<T>
      {
         if (comparer == null) throw new ArgumentNullException(nameof(comparer));

         var limitValueResult1 = comparer.Compare(value, first);
         var limitValueResult2 = comparer.Compare(value, second);
         var limit1limit2Result = comparer.Compare(first, second);

         // Example with integers: Limit(12, 10, 5) sees first > second and value > first, so it
         // returns 10; Limit(3, 10, 5) reaches the next line and returns 5.
         if (limit1limit2Result < 0 && limitValueResult1 < 0 || limit1limit2Result > 0 && limitValueResult1 > 0) return first;
         if (limit1limit2Result < 0 && limitValueResult2 > 0 || limit1limit2Result > 0 && limitValueResult2 < 0) return second;
         return value;
      }

      public static bool InRange<TComparer, T>(this TComparer comparer, T value, T first, T second)
         where TComparer : IComparer<T>
      {
         if (comparer == null) throw new ArgumentNullException(nameof(comparer));

         var limitValueResult1 = comparer.Compare(value, first);
         var limitValueResult2 = comparer.Compare(value, second);
         var limit1limit2Result = comparer.Compare(first, second);

         // A value equal to either limit counts as inside. When both limits are equal, only a
         // value equal to them passes.
         if (limitValueResult1 == 0 || limitValueResult2 == 0)
            return true;
         if (limit1limit2Result < 0)
            return limitValueResult1 > 0 && limitValueResult2 < 0;
         if (limit1limit2Result > 0)
            return limitValueResult2 > 0 && limitValueResult1 < 0;
         return false;
      }
   }
}

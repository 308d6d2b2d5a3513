using System;
using System.Collections.Generic;
using Gardavik.Properties;

namespace Gardavik.Collections
{
   public static class CollectionExtensions
   {
      public static void IfEmptyThrowArgumentException<T>(this ICollection<T> value, string paramName)
      {
         if (value == null)
            throw new ArgumentNullException(paramName);

         if (value.Count == 0)
            throw new ArgumentException(Resources.ArgumentEmptyCollectionException, paramName);
      }

      /// <summary>
      /// Iterates over a collection and performs the specified action on each
      /// element.  Will throw an invalid operation exception if the collection
      /// is modified.
      /// </summary>
      /// 
      /// <remarks>
      /// <para>
      /// If the collection is implemented by a list, a for loop is used. If the
      /// collection is implemented by another collection type, a foreach loop is
      /// used.
      /// </para>
      /// </remarks>
      /// <typeparam name="T">The type of the items that occur in the source collection.</typeparam>
      /// <param name="source">
      /// Collection to be iterated over.
      /// </param>
      /// <param name="action">
      /// Action to perform for each element in the collection.
      /// </param>
      public static void ForEach<T>(this ICollection<T> source, Action<T> action)
      {
         if (source == null)
            throw new ArgumentNullException(nameof(source));
         if (action == null)
            throw new ArgumentNullException(nameof(action));
         var list = source as List<T>;
         if (list != null)
         {
            // List<T>.ForEach already throws when the list changes. The count check also covers
            // changes made by the last action call, which the list would not report.
            var count = list.Count;
            list.ForEach(action);
            if (count != list.Count)
               throw new InvalidOperationException(Resources.CollectionModifiedException);
         }
         else
         {
            // Only a change in Count is detected. Replacing an item in place is not caught here
            // unless the enumerator itself throws.
            var count = source.Count;
            foreach (var item in source)
            {
               action(item);
               // The check runs after every action, so the exception is raised as soon as an item
               // is added or removed, before the next item is fetched.
               if (count != source.Count)
                  throw new InvalidOperationException(Resources.CollectionModifiedException);
            }
         }
      }

      /// <summary>
      /// Iterates over a collection and performs the specified action on each
      /// element. Will throw an invalid operation exception if the collection
      /// is modified. Provides the index which corresponds to the element.
      /// </summary>
      /// 
      /// <typeparam name="T">The type of the items that occur in the source collection.</typeparam>
      /// <param name="source">
      /// Collection to be iterated over.
      /// </param>
      /// <param name="action">
      /// Action to perform for each element in the collection, with the
      /// second parameter indicating the index.
      /// </param>
      public static void ForEach<T>(this ICollection<T> source, Action<T, int> action)
      {
         if (source == null) throw new ArgumentNullException(nameof(source));
         if (action == null) throw new ArgumentNullException(nameof(action));

         // The index is the order of enumeration, which for unordered collections need not match
         // any stored position.
         var count = source.Count;
         var index = 0;
         foreach (var item in source)
         {
            action(item, index);
            if (count != source.Count)
               throw new InvalidOperationException(Resources.CollectionModifiedException);
            index++;
         }
      }
   }
}

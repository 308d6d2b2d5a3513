/*
 * Validates each object of a sequence and relabels every failure with the object's position or
 * with an identifier from the caller, so results from many objects can be told apart. Both paths
 * are iterators: nothing runs until the returned sequence is enumerated, and that includes the
 * null check on the argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using Gardavik.Text;

namespace Gardavik.ComponentModel.DataAnnotations
{
   public static class ValidatableObjectsExtensions
   {
      public static IEnumerable<ValidationResult> Validate(this IEnumerable<IValidatableObject> validatableItems)
      {
         return Validate(validatableItems.Cast<object>());
      }

      public static IEnumerable<ValidationResult> Validate<T>(this IEnumerable<T> validatableItems,
         Func<T, string> identifyValidatable) where T : IValidatableObject
      {
         return ValidateObjects(validatableItems, identifyValidatable);
      }

      public static IEnumerable<ValidationResult> ValidateObjects<T>(IEnumerable<T> validatableItems,
         Func<T, string> identifyValidatable)
      {
         if (validatableItems == null) throw new ArgumentNullException(nameof(validatableItems));

         foreach (var validatable in validatableItems)
         {
            // The identifier function is called once per failing result, not once per object, and
            // it is never called for an object that passes.
            var singleResults = ValidatableObjectExtensions.Validate((object) validatable);
            foreach (var singleResult in singleResults)
               yield return ConvertToIndexedResult(singleResult, identifyValidatable(validatable));
         }
      }

      public static IEnumerable<ValidationResult> Validate(IEnumerable<object> validatableItems)
      {
         if (validatableItems == null) throw new ArgumentNullException(nameof(validatableItems));

         var index = 0;
         foreach (var validatable in validatableItems)
         {
            var singleResults = ValidatableObjectExtensions.Validate(validatable);
            foreach (var singleResult in singleResults)
               yield return ConvertToIndexedResult(singleResult, index.ToString());
            // The index counts objects, not results, so it advances for objects that pass as well.
            index++;
         }
      }

      private static ValidationResult ConvertToIndexedResult(ValidationResult result, string elementId)
      {
         // Example: element id 2 with the single member name Name gives [2].Name, and with no
         // member names gives [2]. Several names go inside .{ } and are joined by AppendItems.
         var nameStringBuilder = new StringBuilder().Append('[').Append(elementId).Append(']');
         var memberNames = result.MemberNames.ToArray();
         if (memberNames.Length != 0)
            if (memberNames.Length == 1)
               nameStringBuilder.Append('.').Append(memberNames.Single());
            else
               nameStringBuilder.Append(".{").AppendItems(memberNames, ",").Append("}");

         return new ValidationResult(result.ErrorMessage, new[] {nameStringBuilder.ToString()});
      }
   }
}

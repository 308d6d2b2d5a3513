/*
 * Runs DataAnnotations validation on a whole object or on a single property value. The
 * IValidatableObject overloads forward to the object overloads, and IsValid and Validate both go
 * through TryValidate, so all whole-object checks share one call into Validator. Property
 * validation builds its context from a fresh instance of the given type, not from the object that
 * owns the value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Gardavik.ComponentModel.DataAnnotations
{
   public static class ValidatableObjectExtensions
   {
      public static bool IsValid(this IValidatableObject validatable)
      {
         // The cast selects the object overload. Without it, the call would bind to this same
         // extension and recurse forever.
         return IsValid((object) validatable);
      }

      public static ICollection<ValidationResult> Validate(this IValidatableObject validatable)
      {
         return Validate((object) validatable);
      }

      public static bool TryValidate(this IValidatableObject validatable, ICollection<ValidationResult> validationResults)
      {
         return TryValidate((object) validatable, validationResults);
      }

      public static bool IsValid(object validatable)
      {
         if (validatable == null) throw new ArgumentNullException(nameof(validatable));
         return !Validate(validatable).Any();
      }

      public static ICollection<ValidationResult> Validate(object validatable)
      {
         if (validatable == null) throw new ArgumentNullException(nameof(validatable));

         var validationResults = new List<ValidationResult>();
         TryValidate(validatable, validationResults);
         return validationResults;
      }

      public static bool TryValidate(object validatable, ICollection<ValidationResult> validationResults)
      {
         if (validatable == null) throw new ArgumentNullException(nameof(validatable));
         if (validationResults == null) throw new ArgumentNullException(nameof(validationResults));

         var context = new ValidationContext(validatable, null, null);
         // Passing true makes Validator check every property attribute, not only Required. Results
         // are appended to the caller's collection, which is not cleared first.
         return Validator.TryValidateObject(validatable, context, validationResults, true);
      }

      public static bool IsValidProperty(Type type, string propertyName, object validatable)
      {
         return !ValidateProperty(type, propertyName, validatable).Any();
      }

      public static ICollection<ValidationResult> ValidateProperty(Type type, string propertyName, object validatable)
      {
         var validationResults = new List<ValidationResult>();
         TryValidateProperty(type, propertyName, validatable, validationResults);
         return validationResults;
      }

      public static bool TryValidateProperty(Type type, string propertyName, object validatable, ICollection<ValidationResult> validationResults)
      {
         if (type == null) throw new ArgumentNullException(nameof(type));
         if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));
         if (validationResults == null) throw new ArgumentNullException(nameof(validationResults));

         // Activator.CreateInstance needs a parameterless constructor on type. The new instance
         // only supplies the context for the named property, and validatable is the value checked
         // against that property's attributes.
         var context = new ValidationContext(Activator.CreateInstance(type), null, null) {MemberName = propertyName};
         return Validator.TryValidateProperty(validatable, context, validationResults);
      }
   }
}

/*
 * Turns the first failing entry in a sequence of validation results into an exception: either a
 * ValidationException that carries the result, or an ArgumentException. A sequence with no
 * failures returns normally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Gardavik.ComponentModel;

namespace Gardavik.ComponentModel.DataAnnotations
{
   public static class ValidationResultsExtensions
   {
      public static void IfAnyThrowException(this IEnumerable<ValidationResult> validationResults)
      {
         if (validationResults == null) throw new ArgumentNullException(nameof(validationResults));

         // Only the first result is reported. Success (null) entries are skipped here, as
         // in IfAnyThrowArgumentException.
         var invalidResult = validationResults.FirstOrDefault(x => x != ValidationResult.Success);
         if (invalidResult != null)
            throw new ValidationException(invalidResult, null, null);
      }
      public static void IfAnyThrowArgumentException(this IEnumerable<ValidationResult> validationResults, string parameterName)
      {
         if (validationResults == null) throw new ArgumentNullException(nameof(validationResults));

         var invalidResult = validationResults.FirstOrDefault(x => x != ValidationResult.Success);
         if (invalidResult == null) return;

         // ToStringComplete puts any member names into the message text, because an
         // ArgumentException cannot carry the ValidationResult itself.
         var message = invalidResult.ToStringComplete();
         throw new ArgumentException(message, parameterName);
      }
   }
}

/*
 * Formats a ValidationResult as text, and nests a result's member names under a containing member
 * name so that a path such as Items[0].Name can be built up level by level.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using Gardavik.Text;

namespace Gardavik.ComponentModel.DataAnnotations
{
   public static class ValidationResultExtension
   {
      public static string ToStringComplete(this ValidationResult current)
      {
         if (current == null) throw new ArgumentNullException(nameof(current));

         var defaultString = current.ToString();
         StringBuilder result;

         var memberNames = current.MemberNames.ToArray();
         // When there are member names, the text has two lines, ErrorMessage: text and
         // MemberNames: [list]. Otherwise it falls back to the result's own ToString.
         if (memberNames.Any())
         {
            result = new StringBuilder();
            result.Append(nameof(current.ErrorMessage)).Append(": ").Append(current.ErrorMessage).AppendLine();
            result.Append(nameof(current.MemberNames)).Append(": [").AppendItems(memberNames).Append(']');
         }
         else
         {
            result = new StringBuilder(defaultString);
         }

         return result.ToString();
      }

      public static ValidationResult ToContainer(this ValidationResult current, string containerMemberName)
      {
         if (current == null) throw new ArgumentNullException(nameof(current));

         var resultBuilder = new StringBuilder(containerMemberName);

         var memberNames = current.MemberNames.ToArray();
         if (memberNames.Length != 0)
         {
            if (memberNames.Length == 1)
            {
               var memberName = memberNames.Single();
               // A name that is already an index joins without a dot. For example, container Items
               // with [0].Name gives Items[0].Name, while Name gives Items.Name.
               if (!memberName.StartsWith("["))
                  resultBuilder.Append('.');
               resultBuilder.Append(memberName);
            }
            else
            {
               resultBuilder.Append(".{").AppendItems(memberNames, ",").Append("}");
            }
         }

         var resultName = resultBuilder.ToString();
         // The new result keeps the error message and carries exactly one member name, the
         // combined path.
         return new ValidationResult(current.ErrorMessage, new[] {resultName});
      }
   }
}

using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Gardavik.CodeDom.Generic;
using CodeExpression = System.CodeDom.CodeExpression;

namespace Gardavik.CodeDom
{
  /// <summary>
  /// Turns enum values into field references on the enum type, for example Color.Red becomes a
  /// reference to field "Red" on the type expression for Color.
  /// </summary>
  public static class EnumExtension
  {
    /// <summary>
    /// Converts the enum to a code expression.
    /// </summary>
    /// <typeparam name="TEnum">The enumaration type.</typeparam>
    /// <param name="enumValue">The enum value.</param>
    /// <returns>A CodeExpression target typed to the enumeration type.</returns>
    /// <exception cref="ArgumentOutOfRangeException">In case <see cref="TEnum"/> is not and enum.</exception>
    /// <example>Simple enum "MemberAttribute.Private" is converted to "MemberAttribute.Private"</example>
    [CLSCompliant(false)]
    public static CodeFieldReferenceExpression<TEnum> ToCode<TEnum>(this TEnum enumValue)
      where TEnum : struct, IComparable, IFormattable, IConvertible
    {
      // The generic constraints also admit primitive types such as int, so the enum check has to
      // happen at run time.
      if (!typeof(TEnum).IsEnum)
      {
        throw new ArgumentOutOfRangeException("enumValue", enumValue, "The value is not an enumeration");
      }
      // A flags type needs a combined value split into parts, which only FlaggedToCode does.
      if (Attribute.IsDefined(typeof(TEnum), typeof(FlagsAttribute)))
      {
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The type '{0}' is a flagged enumeration type. Use FlaggedToCode() instead.", typeof(TEnum)));
      }
      // Rejects values with no named member, such as (TEnum)99, which would otherwise produce a
      // reference to a field named "99".
      if (!Enum.IsDefined(typeof(TEnum), enumValue))
      {
        throw new InvalidEnumArgumentException("enumValue", enumValue.ToInt32(CultureInfo.InvariantCulture), typeof(TEnum));
      }

      return ConvertToCode(enumValue);
    }

    /// <summary>
    /// Converts the flagged enum to a code expression.
    /// </summary>
    /// <typeparam name="TEnum">The enum type.</typeparam>
    /// <param name="enumValue">The enum value.</param>
    /// <returns></returns>
    /// <exception cref="ArgumentOutOfRangeException">In case <see cref="TEnum"/> is not and enum.</exception>
    /// <example>"MemberAttribute.Private | MemberAttribute.Final" enum flags <see cref="System.CodeDom.MemberAttributes"/> 
    /// are converted to a bitwise or of "MemberAttribute.Private" and "MemberAttribute.Final"</example>
    /// <example>Simple enum "MemberAttribute.Private" is converted to "MemberAttribute.Private"</example>
    [CLSCompliant(false)]
    public static ICodeExpression<TEnum> FlaggedToCode<TEnum>(this TEnum enumValue)
      where TEnum : struct, IComparable, IFormattable, IConvertible
    {
      if (!typeof(TEnum).IsEnum)
      {
        throw new ArgumentOutOfRangeException("enumValue", enumValue, "The value is not an enumeration");
      }

      // The "G" format writes a combined flags value as "A, B". Splitting on commas and trimming
      // the leading space gives one named member per part, and each part is parsed back to a
      // single value.
      var enumParts = enumValue
        .ToString("G", CultureInfo.InvariantCulture)
        .Split(',')
        .Select(x => x.TrimStart(' '))
        .Select(y => (TEnum)Enum.Parse(typeof(TEnum), y))
        .ToArray();

      // The result stays null until the first part is converted, so one part yields a plain field
      // reference and three parts yield ((A | B) | C).
      CodeExpression result = null;
      foreach (var enumPart in enumParts)
      {
        if (result == null)
        {
          result = ConvertToCode(enumPart);
        }
        else
        {
          result = new CodeBinaryOperatorExpression<TEnum>(result, System.CodeDom.CodeBinaryOperatorType.BitwiseOr, ConvertToCode(enumPart));
        }
      }
      // A zero value with no named member formats as "0", which parses back to a single part, so
      // the result is a field reference named "0" rather than null.
      return (ICodeExpression<TEnum>)result;
    }

    private static CodeFieldReferenceExpression<TEnum> ConvertToCode<TEnum>(TEnum singleEnumValue)
      where TEnum : struct, IComparable, IFormattable, IConvertible
    {
      // The field name is the "G" text of one defined member, for example "Private", placed on a
      // type reference to TEnum.
      return new CodeFieldReferenceExpression<TEnum>(typeof(TEnum).ToCode(), singleEnumValue.ToString("G", CultureInfo.InvariantCulture));
    }
  }
}

using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Gardavik.CodeDom.Generic;

namespace Gardavik.CodeDom
{
  /// <summary>
  /// Provides extensions on Strings.
  /// </summary>
  public static class StringExtension
  {
    // Matches the characters that are not numbers, letters or underscore; the string is split on them.
    private static readonly Regex NonNamesCharacters = new Regex(@"[^a-zA-Z0-9_]", RegexOptions.Compiled);

    /// <summary>
    /// Chooses whether the first word starts with a lower case letter.
    /// </summary>
    private enum CaseFormat
    {
      PascalCase,
      CamelCase
    }

    /// <summary>
    /// Converts a string to pascal case. Example "pascalCaseName" and "pascal case name" are
    /// both converted into "PascalCaseName".
    /// </summary>
    /// <param name="text">The text to be converted.</param>
    /// <returns>The converted string in PascalCase.</returns>
    /// <exception cref="System.ArgumentNullException">When <paramref name="text"/> is null or empty.</exception>
    /// <example><code>
    /// string text = "testString";
    /// string resultText = text.ToPascalCase();
    /// Console.WriteLine(resultText);
    /// // This will output:
    /// // TestString
    /// </code></example>
    public static string ToPascalCase(this string text)
    {
      if (string.IsNullOrEmpty(text)) throw new ArgumentNullException("text");
      return ConvertCaseString(text, CaseFormat.PascalCase);
    }

    /// <summary>
    /// Converts a string to camel case. Example "PascalCaseName" and "Pascal case name" are
    /// both converted into "pascalCaseName".
    /// </summary>
    /// <param name="text">The text to be converted.</param>
    /// <returns>The converted string in CamelCase.</returns>
    /// <exception cref="System.ArgumentNullException">When <paramref name="text"/> is null or empty.</exception>
    /// <example><code>
    /// string text = "TestString";
    /// string resultText = text.ToCamelCase();
    /// Console.WriteLine(resultText);
    /// // This will output:
    /// // testString
    /// </code></example>
    public static string ToCamelCase(this string text)
    {
      if (string.IsNullOrEmpty(text)) throw new ArgumentNullException("text");
      return ConvertCaseString(text, CaseFormat.CamelCase);
    }

    private static string ConvertCaseString(string phrase, CaseFormat format)
    {
      // Splits on any character other than an ASCII letter, digit or underscore and drops the
      // empty pieces. "pascal case-name" gives "pascal", "case", "name".
      var words = NonNamesCharacters.Split(phrase).Where(x => !string.IsNullOrEmpty(x));

      var result = new StringBuilder();

      // Only the first word is lowered in camel case. Every other word, and every word in pascal
      // case, has its first character upper cased.
      bool isFirst = true;
      foreach (string word in words)
      {
        char[] chars = word.ToCharArray();
        // Only the first character changes; the rest keep their case, so "HTTPserver" in camel
        // case gives "hTTPserver".
        chars[0] = (format == CaseFormat.CamelCase) && isFirst
          ? char.ToLower(chars[0], CultureInfo.InvariantCulture)
          : char.ToUpper(chars[0], CultureInfo.InvariantCulture);
        result.Append(chars);
        isFirst = false;
      }

      // Input made only of separators, such as "--", gives an empty string.
      return result.ToString();
    }

    /// <summary>
    /// Converts the string to a code sequence.
    /// </summary>
    /// <param name="text">The text that should be converted..</param>
    /// <returns>A CodeExpression that express the string literal.</returns>
    /// <example>
    /// The string "A sample string" is converted to the literal "A sample string".
    /// </example>
    public static CodePrimitiveExpression<string> ToCode([Localizable(false)] this string text)
    {
      return new CodePrimitiveExpression<string>(text);
    }
  }
}

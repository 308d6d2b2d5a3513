using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control.Extension {
    /// <summary>
    /// Defines extensions for strings
    /// </summary>
    public static class StringExtension {
        /// <summary>
        /// Non-names characters.
        /// </summary>
        private static readonly Regex NonNamesCharacters = new Regex("[^a-zA-Z0-9_]", RegexOptions.Compiled);

        /// <summary>
        /// Gets the C# naming standard of the specified string
        /// </summary>
        /// <param name="phrase">
        /// The string to get the naming standard for
        /// </param>
        /// <param name="format">
        /// The format of the string's naming standard
        /// </param>
        /// <returns>
        /// The specified string in the specified naming standard
        /// </returns>
        private static string ConvertCaseString(string phrase, CaseFormat format) {
            // Every character outside ASCII letters, digits and underscore splits the phrase and
            // is dropped, and empty pieces from runs of separators are removed, so "first-name
            // id" gives "first", "name" and "id".
            string[] splittedPhrase = NonNamesCharacters.Split(phrase).Where(x => !string.IsNullOrEmpty(x)).ToArray();
            var sb = new StringBuilder();
            bool first = true;
            foreach (string subPhrase in splittedPhrase) {
                char[] phraseArray = subPhrase.ToCharArray();
                // Only the first character of each piece changes case and the rest keep theirs, so
                // "first name" gives "FirstName" or "firstName", and "HTML" stays "HTML" in Pascal
                // case.
                phraseArray[0] = format == CaseFormat.CamelCase && first ? char.ToLower(phraseArray[0], CultureInfo.InvariantCulture) : char.ToUpper(phraseArray[0], CultureInfo.InvariantCulture);
                sb.Append(phraseArray);
                first = false;
            }

            // A phrase made only of separators gives an empty string rather than an error.
            return sb.ToString();
        }

        /// <summary>
        /// Converts the specified string to pascal case. PascalCase specifies that the first letter of a variable or member functions should be upper cased.
        /// See http://en.wikipedia.org/wiki/CamelCase
        /// </summary>
        /// <param name="text">
        /// The string to convert
        /// </param>
        /// <returns>
        /// The PascalCase conversion of the specified phrase
        /// </returns>
        public static string ToPascalCase(this string text) {
            // An empty string is rejected along with null, and both raise ArgumentNullException.
            if (string.IsNullOrEmpty(text)) {
                throw new ArgumentNullException("text");
            }

            return ConvertCaseString(text, CaseFormat.PascalCase);
        }

        /// <summary>
        /// Converts the specified string to camel case. CamelCase specifies that the first letter of a variable or member functions should be lower cased.
        /// See http://en.wikipedia.org/wiki/CamelCase
        /// </summary>
        /// <param name="text">
        /// The string to convert
        /// </param>
        /// <returns>
        /// The camelCase conversion of the specified phrase
        /// </returns>
        public static string ToCamelCase(this string text) {
            if (string.IsNullOrEmpty(text)) {
                throw new ArgumentNullException("text");
            }

            return ConvertCaseString(text, CaseFormat.CamelCase);
        }

        /// <summary>
        /// Converts the string to a CodePrimitiveExpression
        /// </summary>
        /// <param name="text">
        /// The string to convert
        /// </param>
        /// <returns>
        /// The CodePrimitiveExpression representation of the string
        /// </returns>
        public static CodePrimitiveExpression<string> ToCode(this string text) {
            // Null passes through unchecked, so a null literal may be produced.
            return new CodePrimitiveExpression<string>(text);
        }

        /// <summary>
        /// Defines available case formats for naming
        /// </summary>
        private enum CaseFormat {
            /// <summary>
            /// Use where identifier is pascal case
            /// </summary>
            PascalCase,

            /// <summary>
            /// Use where identifier is camel case
            /// </summary>
            CamelCase
        }
    }
}

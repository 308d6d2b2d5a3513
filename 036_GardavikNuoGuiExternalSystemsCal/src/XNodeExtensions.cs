using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using log4net;
using Gardavik.Elements.Diagnostics;
using JetBrains.Annotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    /// <summary>
    /// Querying helper methods for <see cref="XNode"/>
    /// </summary>
    /// <remarks>
    /// <para>
    /// Contains methods to retrieve typed values from a <see cref="XNode"/>
    /// </para>
    /// <para>
    /// Float to <see cref="DateTime"/> conversions conversions are performed using <see cref="CultureInfo.InvariantCulture"/>
    /// </para>
    /// <para>
    /// Boolean to <see cref="Boolean"/> conversions are performed using value 1 as true determinator
    /// </para>
    /// </remarks>
    public static class XNodeExtensions
    {
        private const int DefaultTrueValue = 1;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(XNodeExtensions));
        private static readonly NumberFormatInfo NumberFormatInfo = new NumberFormatInfo();

        #region Element Selection

        /// <summary>
        /// Retrieves a child element using the given <paramref name="expression"/>.
        /// </summary>
        /// <remarks>
        /// <paramref name="expression"/> has to be a valid XPath expression.
        /// </remarks>
        /// <exception cref="InvalidOperationException">Thrown when the child element does not exist.</exception>
        [NotNull]
        public static XElement GetChildElement(this XNode node, string expression)
        {
            XElement result = GetChild(node, expression);
            if (result == null)
                throw new InvalidOperationException("Expression " + expression + " could not be evaluated");
            return result;
        }

        /// <summary>
        /// Lazy evaluate child elements.
        /// </summary>
        /// <remarks>
        /// <paramref name="expression"/> has to be a valid XPath expression.
        /// </remarks>
        public static IEnumerable<XElement> GetChildElements(this XNode node, string expression)
        {
            return node.XPathSelectElements(expression);
        }
        #endregion

        #region Generic values

        /// <summary>
        /// Retrieves null-nullable primitive value from element or attribute
        /// </summary>
        public static T? GetNullableValue<T>([NotNull] this XNode node, string expression, Func<string, T> mappingFunc) where T : struct
        {
            // The element is tried before the attribute, so when an expression could match both,
            // the element's text is the value used.
            XElement child = GetChild(node, expression);
            if (child != null)
            {
                return mappingFunc(child.Value);
            }
            
            // Null comes back only when neither an element nor an attribute matches; a present but
            // empty value still goes through mappingFunc.
            XAttribute attribute = GetAttribute(node, expression);
            return attribute == null ? (T?)null : mappingFunc(attribute.Value);
        }

        /// <summary>
        /// Retrieves null-nullable generic struct, that might contain null, which can not be specified above.
        /// </summary>
        public static T? GetNullableValue<T>([NotNull] this XNode node, string expression, Func<string, T?> mappingFunc) where T : struct
        {
            // This overload lets mappingFunc itself return null, so a value that is present but
            // unparseable can also come back as null.
            XElement child = GetChild(node, expression);
            if (child != null)
            {
                return mappingFunc(child.Value);
            }

            XAttribute attribute = GetAttribute(node, expression);
            return attribute == null ? (T?)null : mappingFunc(attribute.Value);
        }

        /// <summary>
        /// Retrieves primitive value from element or attribute
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown when both child element and attribute with the given <paramref name="expression"/> do not exist in the given XPath context.</exception>
        public static T GetValue<T>([NotNull] this XNode node, string expression, Func<string, T> mappingFunc)
        {
            XElement child = GetChild(node, expression);
            if (child != null)
            {
                return mappingFunc(child.Value);
            }

            // The getters that must return a value throw here, unlike the nullable variants, which
            // return null.
            XAttribute attribute = GetAttribute(node, expression);
            if (attribute == null)
            {
                throw new InvalidOperationException("Expression " + expression + " could not be evaluated");
            }

            return mappingFunc(attribute.Value);
        }
        #endregion

        #region Typed values
        /// <summary>
        /// Retrieves string from element or attribute or null
        /// </summary>
        [CanBeNull]
        public static string GetStringOrNull([NotNull] this XNode node, string expression)
        {
            // An element's Value is its concatenated descendant text, not trimmed; unlike
            // GetString, surrounding whitespace is kept here.
            return GetChild(node, expression) is XElement child ? child.Value : GetAttribute(node, expression)?.Value;
        }

        /// <summary>
        /// Retrieves string from element or attribute
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown when both child element and attribute with the given <paramref name="expression"/> do not exist in the given XPath context.</exception>
        [NotNull]
        public static string GetString([NotNull] this XNode node, string expression)
        {
            // Trim applies only here, so " 5 " comes back as "5".
            return GetValue(node, expression, x => x).Trim();
        }

        /// <summary>
        /// Retrieves nullable integer primitive value from element or attribute if it's castable to string, otherwise null. 
        /// </summary>
        /// <param name="node"></param>
        /// <param name="expression"></param>
        public static int? GetNullableInt([NotNull] this XNode node, string expression)
        {
            return node.GetNullableValue(expression, x => XNodeExtensions.ParseToInt(x, expression, node.ToString()));
        }

        private static int? ParseToInt(string x, string expression, string context)
        {
            int result;
            // Invariant culture with NumberStyles.Integer accepts leading and trailing whitespace
            // and a sign, but no thousands separators or decimals, so "1,000" and "2.0" fail.
            if (Int32.TryParse(x, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
                return result;
            // An unparseable value is reported to the user instead of throwing, and the caller
            // gets null.
            Logger.NotifyUserFormat(ErrorKey.PropertyToDateError, expression, context);
            return null; // Return null as result if x cannot be parsed as int
        }

        /// <summary>
        /// Retrieves int from element or attribute
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown when both child element and attribute with the given <paramref name="expression"/> do not exist in the given XPath context.</exception>
        public static int GetInt([NotNull] this XNode node, string expression)
        {
            // When parsing fails, the user has already been notified, and GetValueOrDefault turns
            // the null into 0; a bad value is therefore indistinguishable from a real 0 for the
            // caller.
            return node.GetValue(expression, x => XNodeExtensions.ParseToInt(x, expression, node.ToString()).GetValueOrDefault());
        }

        /// <summary>
        /// Retrieves nullable double primitive value from element or attribute
        /// </summary>
        /// <param name="node"></param>
        /// <param name="expression"></param>
        public static double? GetNullableDouble([NotNull] this XNode node, string expression)
        {
            return node.GetNullableValue(expression, x => ParseToDouble(x, expression, node.ToString()));
        }

        private static double? ParseToDouble(string x, string expression, string context)
        {
            double result;
            // NumberStyles.Float with invariant culture takes "." as the decimal point and allows
            // exponents, so "1.5e3" gives 1500, while "1,5" fails.
            if (Double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
                return result;
            Logger.NotifyUserFormat(ErrorKey.PropertyToDateError, expression, context);
            return null;
        }

        /// <summary>
        /// Retrieves double from element or attribute
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown when both child element and attribute with the given <paramref name="expression"/> do not exist in the given XPath context.</exception>
        public static double GetDouble([NotNull] this XNode node, string expression)
        {
            // A present but unparseable value yields NaN, not 0, so later arithmetic carries the
            // failure through instead of silently using zero.
            return node.GetValue(expression, x => XNodeExtensions.ParseToDouble(x, expression, node.ToString()).GetValueOrDefault(Double.NaN));
        }

        /// <summary>
        /// Retrieves nullable Boolean from element or attribute
        /// </summary>
        /// <param name="node"></param>
        /// <param name="expression"></param>
        /// <param name="trueValue">Value which should be considered as true</param>
        public static bool? GetNullableBool([NotNull] this XNode node, string expression, int trueValue = DefaultTrueValue)
        {
            return node.GetNullableValue(expression, s => GetBool(s, trueValue));
        }

        /// <summary>
        /// Retrieves Boolean from element or attribute
        /// </summary>
        /// <param name="node"></param>
        /// <param name="expression"></param>
        /// <param name="trueValue">Value which should be considered as true</param>
        /// <exception cref="InvalidOperationException">Thrown when both child element and attribute with the given <paramref name="expression"/> do not exist in the given XPath context.</exception>
        public static bool GetBool([NotNull] this XNode node, string expression, int trueValue = DefaultTrueValue)
        {
            return node.GetValue(expression, s => GetBool(s, trueValue));
        }

        /// <summary>
        /// Retrieves Boolean from element or attribute or false
        /// </summary>
        /// <param name="node"></param>
        /// <param name="expression"></param>
        /// <param name="trueValue">Value which should be considered as true</param>
        public static bool GetBoolOrFalse([NotNull] this XNode node, string expression, int trueValue = DefaultTrueValue)
        {
            var result = node.GetNullableBool(expression, trueValue);
            // Both a missing value and a value that is not the true value give false.
            return result.HasValue && result.Value;
        }

        private static bool GetBool(string value, int trueValue)
        {
            // int.Parse throws FormatException on non-numeric text, so unlike the int and double
            // getters, a bad flag is not reported and returned as null. The NumberFormatInfo
            // instance is built with the default constructor, which is culture-independent.
            int intValue = int.Parse(value, NumberFormatInfo);
            // Only an exact match with trueValue counts as true; with the default of 1, both "0"
            // and "2" give false.
            return intValue == trueValue;
        }

        /// <summary>
        /// Retrieves nullable date from element or attribute using the given dateFormat
        /// </summary>
        public static DateTime? GetNullableDate([NotNull] this XNode node, string expression, string dateFormat)
        {
            return node.GetNullableValue(expression, x => ParseToDate(x, dateFormat));
        }

        /// <summary>
        /// Retrieves date from element or attribute using the given dateFormat
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown when both child element and attribute with the given <paramref name="expression"/> do not exist in the given XPath context.</exception>
        public static DateTime GetDate([NotNull] this XNode node, string expression, string dateFormat)
        {
            return node.GetValue(expression, x => ParseToDate(x, dateFormat));
        }

        /// <summary>
        /// Parse given dateText using given dateFormat. If the parsing fails, a <see cref="System.FormatException"/> will be thrown.
        /// </summary>
        public static DateTime ParseToDate(this string dateText, string dateFormat)
        {
            // The text must match dateFormat exactly; a mismatch throws FormatException rather
            // than notifying the user.
            return DateTime.ParseExact(dateText, dateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Retrieves DateTime from element instance (year, month, day)
        /// </summary>
        /// <param name="node"></param>
        /// <param name="yearExpression"></param>
        /// <param name="monthExpression"></param>
        /// <param name="dayExpression"></param>
        /// <exception cref="InvalidOperationException">Thrown when both child element and attribute with the given <paramref name="yearExpression"/> do not exist in the given XPath context.</exception>
        public static DateTime GetDate([NotNull] this XNode node, string yearExpression, string monthExpression, string dayExpression)
        {
            // Each part goes through GetInt, so an unparseable part becomes 0, and the DateTime
            // constructor then throws ArgumentOutOfRangeException. A missing part throws
            // InvalidOperationException.
            return new DateTime(node.GetInt(yearExpression), node.GetInt(monthExpression), node.GetInt(dayExpression));
        }
        #endregion


        /// <summary>
        /// Retrieves a child element with the given expression.
        /// <paramref name="expression"/> has to be a valid XPath expression.
        /// </summary>
        private static XElement GetChild(XNode node, string expression)
        {
            return GetXObject<XElement>(node, expression);
        }

        /// <summary>
        /// Retrieves an attribute value with the given expression.
        /// <paramref name="expression"/> has to be a valid XPath expression.
        /// </summary>
        private static XAttribute GetAttribute(XNode node, string expression)
        {
            return GetXObject<XAttribute>(node, expression);
        }

        /// <summary>
        /// Shared lookup for elements and attributes; throws ArgumentNullException for a null node
        /// before any XPath work, so every getter fails the same way on null.
        /// </summary>
        private static T GetXObject<T>(XNode node, string expression)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            // XPathEvaluate returns a boxed object; for node-set queries it is an enumerable, and
            // OfType keeps only the requested kind, so a query that matches attributes yields no
            // element and the reverse. The first match wins when several match.
            return ((IEnumerable)node.XPathEvaluate(expression)).OfType<T>().FirstOrDefault();
        }
    }
}

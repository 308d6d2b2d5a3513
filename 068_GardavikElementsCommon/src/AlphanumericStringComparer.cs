/*
 * Orders strings by comparing digit runs as whole numbers and all other characters one at a time,
 * ignoring case. GetHashCode maps strings that differ only in case or leading zeros to the same
 * hash, and Equals is built on Compare.
 */
using System;
using System.Collections.Generic;

namespace Gardavik.Elements.Common
{
    /// <summary>
    /// Compares strings so that runs of digits are ordered by their number: "Room 2" before "Room 10".
    /// </summary>
    public class AlphanumericStringComparer : StringComparer
    {
        public override bool Equals(string x, string y) => Compare(x, y) == 0;

        /// <summary>
        /// Uppercases the text and strips leading zeros from each digit run, so "a007" and "A7" get
        /// the same hash, just as Compare finds them equal.
        /// </summary>
        public override int GetHashCode(string obj) => obj == null ? 0 : System.Text.RegularExpressions.Regex.Replace(obj.ToUpperInvariant(), @"\d+", m => m.Value.TrimStart('0')).GetHashCode();

        public override int Compare(string x, string y)
        {
            if (x == null || y == null)
            {
                // A null sorts before any string, and two nulls are equal.
                return x == null ? (y == null ? 0 : -1) : 1;
            }

            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int startX = i, startY = j;
                    while (i < x.Length && char.IsDigit(x[i])) i++;
                    while (j < y.Length && char.IsDigit(y[j])) j++;
                    string numberX = x.Substring(startX, i - startX).TrimStart('0');
                    string numberY = y.Substring(startY, j - startY).TrimStart('0');
                    // Digit runs with leading zeros trimmed are compared first by length and then
                    // digit by digit, so numbers of any size work without parsing: "2" against
                    // "10" is 1 digit against 2, so "Room 2" comes first.
                    int result = numberX.Length != numberY.Length
                        ? numberX.Length.CompareTo(numberY.Length)
                        : string.CompareOrdinal(numberX, numberY);
                    if (result != 0)
                    {
                        return result;
                    }
                }
                else
                {
                    int result = string.Compare(x[i].ToString(), y[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
                    if (result != 0)
                    {
                        return result;
                    }
                    i++;
                    j++;
                }
            }

            // When one string runs out, the one with more characters left sorts later, so "ab"
            // comes before "abc"; equal leftovers give 0.
            return (x.Length - i).CompareTo(y.Length - j);
        }
    }
}

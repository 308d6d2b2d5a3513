/*
 * Orders grid cells by their displayed text using an alphanumeric string comparer, for both the
 * non-generic and the generic comparer interfaces. Both entry points first run a shared reference
 * check that settles identical and null arguments. Only two distinct non-null cells reach the text
 * comparison.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Views;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Views.Library
{
    public class AlphanumericControlComparer : IComparer, IComparer<UltraGridCell>
    {
        /// <summary>
        /// One comparer instance is shared by every comparison this object makes.
        /// </summary>
        readonly StringComparer _stringComparer = new AlphanumericStringComparer();

        #region IComparer Members

        public int Compare(object x, object y)
        {
            int result;
            if (TryCompareByReference(x, y, out result))
                return result;

            var xCell = x as UltraGridCell;
            var yCell = y as UltraGridCell;

            // Only a pair of cells is compared; a non-null value of any other type on either side
            // is rejected below.
            if (xCell != null && yCell != null)
                return Compare(xCell, yCell);

            // A null xCell here means x is not a cell, because a null x was already settled by the
            // reference check.
            if (xCell == null)
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "value of type [{0}] is not supported", x.GetType()), "x");

            throw new ArgumentException(string.Format(
                CultureInfo.InvariantCulture, "value of type [{0}] is not supported", y.GetType()), "y");
        }

        #endregion

        #region IComparer<UltraGridCell> Members

        public int Compare(UltraGridCell x, UltraGridCell y)
        {
            int result;
            if (TryCompareByReference(x, y, out result))
                return result;

            return _stringComparer.Compare(x.Text, y.Text);
        }

        #endregion

        /// <summary>
        /// Returns true with a result when no text comparison is needed: the same reference gives
        /// 0, a null x gives 1 and a null y gives -1, so nulls sort after every cell.
        /// </summary>
        private static bool TryCompareByReference(object x, object y, out int result)
        {
            if (ReferenceEquals(x, y))
                result = 0;
            else if (ReferenceEquals(x, null))
                result = 1;
            else if (ReferenceEquals(y, null))
                result = -1;
            else
            {
                result = 0;
                return false;
            }
            return true;
        }
    }
}

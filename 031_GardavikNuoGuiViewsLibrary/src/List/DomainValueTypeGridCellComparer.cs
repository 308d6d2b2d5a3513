/*
 * Orders grid cells numerically, reading each cell value as a double either directly or from a
 * domain value that wraps a double. Cells without a readable number sort before cells with one.
 * Two such cells compare as equal.
 */
using System.Collections;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.Views.Library.List
{
    public sealed class DomainValueTypeGridCellComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            var firstCell = (UltraGridCell)x;
            var secondCell = (UltraGridCell)y;

            double? firstValue = GetValue(firstCell.Value);
            double? secondValue = GetValue(secondCell.Value);

            // Example: 2.5 against null gives 1, null against 7 gives -1, and null against null
            // gives 0.
            if (firstValue.HasValue || secondValue.HasValue)
            {
                if (firstValue.HasValue)
                {
                    if (secondValue.HasValue)
                    {
                        return firstValue.Value.CompareTo(secondValue.Value);
                    }

                    return 1;
                }

                return -1;
            }

            return 0;
            
        }

        /// <summary>
        /// Returns null for a null value and for any value that is neither a boxed double nor an
        /// IDomainValueType&lt;double&gt;. A string or a boxed int is one such value.
        /// </summary>
        private static double? GetValue(object obj)
        {
            if (obj is double)
            {
                return (double) obj;
            }

            var valueObj = obj as IDomainValueType<double>;

            if (valueObj != null)
            {
                return valueObj.Value;
            }

            return null;
        }
    }
}

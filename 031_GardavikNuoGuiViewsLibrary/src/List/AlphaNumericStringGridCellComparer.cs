/*
 * Sorts grid cells by the text they display, not by their underlying values. It hands both strings
 * to one shared alphanumeric string comparer.
 */
using System.Collections;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Views.Library.List
{
    public sealed class AlphaNumericStringGridCellComparer : IComparer
    {
        readonly AlphanumericStringComparer _alphanumericStringComparer = new AlphanumericStringComparer();

        public int Compare(object x, object y)
        {
            // Both arguments must be UltraGridCell. Any other type throws InvalidCastException.
            var firstCell = (UltraGridCell)x;
            var secondCell = (UltraGridCell)y;

            var firstValue = firstCell.Text;
            var secondValue = secondCell.Text;

            return _alphanumericStringComparer.Compare(firstValue, secondValue);

        }
    }
}

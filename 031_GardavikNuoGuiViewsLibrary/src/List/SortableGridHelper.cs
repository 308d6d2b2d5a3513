/*
 * Static helpers reorder grid rows by their SortNumber alone, never by list position. MoveRowUp
 * and MoveRowDown find the nearest neighbour with GetPreviousRow or GetNextRow and swap the two
 * numbers. NormaliseRows renumbers all rows as 0, 1, 2 and so on, in sorted order.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Views.Library.List
{
    public class SortableGridHelper
    {
        public static void MoveRowUp<T>(IList<T> Rows, IDomainSortable row) where T : IDomainSortable
        {
            var previousRow = GetPreviousRow(Rows, row);
            if (previousRow != null)
            {
                // This swaps in one expression because C# evaluates left to right. With row at 5
                // and previous at 3, it reads 5, reads 3, sets previous to 5, then adds 3 - 5,
                // which leaves row at 3.
                row.SortNumber += previousRow.SortNumber - (previousRow.SortNumber = row.SortNumber);
            }
        }
        public static void MoveRowDown<T>(IList<T> Rows, IDomainSortable row) where T : IDomainSortable
        {
            var nextRow = GetNextRow(Rows, row);
            if (nextRow != null)
            {
                row.SortNumber += nextRow.SortNumber - (nextRow.SortNumber = row.SortNumber);
            }
        }
        public static void NormaliseRows<T>(IList<T> Rows) where T : IDomainSortable
        {
            // OrderBy is stable and sorts the whole list before it yields the first item, so
            // renumbering inside the loop does not disturb the order. Ties keep list order, so
            // numbers 4, 4, 9 become 0, 1, 2.
            var q = Rows.OrderBy(p => p.SortNumber);
            var index = 0;
            foreach (var obj in q)
            {
                obj.SortNumber = index;
                index++;
            }
        }

        public static IDomainSortable GetPreviousRow<T>(IList<T> Rows, IDomainSortable row) where T : IDomainSortable
        {
            // Only strictly smaller numbers count, so a row that shares the moved row's number is
            // never its neighbour. When no row is below, the result is null and MoveRowUp does
            // nothing.
            if (Rows.Where(p => p.SortNumber < row.SortNumber).OrderBy(p => p.SortNumber).Count() <= 0)
            {
                return null;
            }
            return (IDomainSortable)Rows.Where(p => p.SortNumber < row.SortNumber).OrderBy(p => p.SortNumber).Last();
        }
        public static IDomainSortable GetNextRow<T>(IList<T> Rows, IDomainSortable row) where T : IDomainSortable
        {
            // This mirrors GetPreviousRow: First of the larger numbers in ascending order is the
            // nearest one above.
            if (Rows.Where(p => p.SortNumber > row.SortNumber).OrderBy(p => p.SortNumber).Count() <= 0)
            {
                return null;
            }
            return (IDomainSortable)Rows.Where(p => p.SortNumber > row.SortNumber).OrderBy(p => p.SortNumber).First();
        }
        public static IDomainSortable GetLastRow<T>(IList<T> Rows) where T : IDomainSortable
        {
            // Last throws InvalidOperationException on an empty list.
            return (IDomainSortable)Rows.OrderBy(p => p.SortNumber).Last();
        }
    }
}

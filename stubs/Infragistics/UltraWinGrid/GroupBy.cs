// Stand-in for the Infragistics grid's group-by rows and the evaluators that decide a row's group.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public interface IGroupByEvaluator
    {
        object GetGroupByValue(UltraGridGroupByRow groupByRow, UltraGridRow row);

        bool DoesGroupContainRow(UltraGridGroupByRow groupByRow, UltraGridRow row);
    }

    public interface IGroupByEvaluatorEx : IGroupByEvaluator
    {
        int Compare(UltraGridCell cell1, UltraGridCell cell2);
    }

    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(UltraGrid grid, DataGridViewRow row, UltraGridColumn column, object value) : base(grid, row)
        {
            Column = column;
            Value = value;
        }

        public UltraGridColumn Column { get; }

        public object Value { get; set; }
    }

    public partial class UltraGridColumn
    {
        /// <summary>
        /// An auto-property in this stub; the Infragistics grid consults the evaluator to place
        /// rows in group-by rows.
        /// </summary>
        public IGroupByEvaluator GroupByEvaluator { get; set; }
    }
}

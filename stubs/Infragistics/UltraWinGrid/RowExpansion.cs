// Stand-in for the Infragistics grid's expansion indicators, resolved cell styles and cell refresh.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum ShowExpansionIndicator { Default, Always, Never, CheckOnDisplay, CheckOnExpand }

    public partial class UltraGridOverride
    {
        public ShowExpansionIndicator ExpansionIndicator { get; set; }
    }

    public partial class UltraGridBand
    {
        /// <summary>Only the top band is shown by this stand-in.</summary>
        public int Index => 0;
    }

    public partial class UltraGridRow
    {
        /// <summary>The stand-in shows no child rows, so a row stays collapsed.</summary>
        public bool Expanded
        {
            get => IsExpanded;
            set { }
        }
    }

    public partial class UltraGridCell
    {
        /// <summary>The cell's own style, or its column's when the cell has none.</summary>
        public ColumnStyle StyleResolved => Style != ColumnStyle.Default ? Style : Column.Style;

        public bool DroppedDown => IsInEditMode && GridCell.DataGridView?.EditingControl is ComboBox combo && combo.DroppedDown;

        public void Refresh()
        {
            GridCell.DataGridView?.InvalidateCell(GridCell);
        }
    }
}

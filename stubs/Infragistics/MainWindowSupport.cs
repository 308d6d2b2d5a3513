// Stand-in for a few Infragistics settings the main window and licence forms use: appearance transparency, text editor border and look, nullable numeric editor, grid row layout, empty rows and merged cells.
using System.Windows.Forms;

namespace Infragistics.Win
{
    public partial class Appearance
    {
        public Alpha BackColorAlpha { get; set; }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraTextEditor
    {
        private UIElementBorderStyle _borderStyle = UIElementBorderStyle.Default;

        public Appearance Appearance { get; set; } = new Appearance();

        /// <summary>A text box cannot be transparent: a transparent colour leaves the default one.</summary>
        public override System.Drawing.Color BackColor
        {
            get => base.BackColor;
            set => base.BackColor = value.A < 255 ? System.Drawing.Color.Empty : value;
        }

        public new UIElementBorderStyle BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }
    }

    public partial class UltraNumericEditor
    {
        /// <summary>Whether the editor may be left empty.</summary>
        public bool Nullable { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum RowLayoutStyle { None, ColumnLayout, GroupLayout }

    public enum MergedCellStyle { Default, Never, Always, OnlyWhenSorted }

    public class RowLayoutColumnInfo
    {
        public int OriginX { get; set; }

        public int OriginY { get; set; }

        public int SpanX { get; set; }

        public int SpanY { get; set; }

        public System.Drawing.Size PreferredCellSize { get; set; }
    }

    public class EmptyRowSettings
    {
        public bool ShowEmptyRows { get; set; }
    }

    public partial class UltraGridColumn
    {
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();
    }

    public partial class UltraGridBand
    {
        public RowLayoutStyle RowLayoutStyle { get; set; }
    }

    public partial class UltraGridLayout
    {
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
    }

    public partial class UltraGridOverride
    {
        public MergedCellStyle MergedCellStyle { get; set; }
    }

    public partial class UltraGridRow
    {
        public object GetCellValue(string columnKey) => Cells[columnKey].Value;
    }
}

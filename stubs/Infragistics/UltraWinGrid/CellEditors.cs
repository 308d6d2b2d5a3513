// Stand-in for the Infragistics grid's per-column and per-cell editing settings, cell buttons and row parentage.
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        /// <summary>Raised when a cell of a button column is clicked.</summary>
        public event CellEventHandler ClickCellButton;

        /// <summary>
        /// Maps grid settings onto the underlying DataGridView. A mouse click on a cell of a Button
        /// or EditButton column raises ClickCellButton, and the default row height is kept in the
        /// row template. A column's default value becomes its cell style's NullValue, and many
        /// other column settings are only stored. A cell's own editor is kept per grid cell in a
        /// weak table, and setting a container or numeric editor also calls the grid's setup for
        /// that kind of editor.
        /// </summary>
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            var column = Wrap(Columns[e.ColumnIndex]);
            if (column.Style == ColumnStyle.Button || column.Style == ColumnStyle.EditButton)
                ClickCellButton?.Invoke(this, new CellEventArgs(new UltraGridCell(new UltraGridRow(this, base.Rows[e.RowIndex]), column)));
        }
    }

    public partial class BandsCollection
    {
        public bool Exists(string key) => _band.Key == key;
    }

    public partial class ColumnsCollection
    {
        public void Remove(UltraGridColumn column) => _grid.Columns.Remove(column.GridColumn);
    }

    public partial class UltraGridOverride
    {
        public int DefaultRowHeight
        {
            get => _grid.RowTemplate.Height;
            set => _grid.RowTemplate.Height = value;
        }
    }

    public partial class UltraGridColumn
    {
        private object _defaultCellValue;

        public DefaultableBoolean AllowRowFiltering { get; set; }

        public DefaultableBoolean AllowGroupBy { get; set; }

        public bool UseEditorMaskSettings { get; set; }

        public CellClickAction CellClickAction { get; set; }

        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }

        public Appearance CellButtonAppearance { get; } = new Appearance();

        /// <summary>The value new rows start with.</summary>
        public object DefaultCellValue
        {
            get => _defaultCellValue;
            set { _defaultCellValue = value; GridColumn.DefaultCellStyle.NullValue = value; }
        }

        /// <summary>The bound property of the grid's list items that the column shows; null for an unbound column.</summary>
        public PropertyDescriptor PropertyDescriptor => _grid.DataSource == null || string.IsNullOrEmpty(GridColumn.DataPropertyName)
            ? null
            : ((CurrencyManager)_grid.BindingContext[_grid.DataSource, _grid.DataMember]).GetItemProperties().Find(GridColumn.DataPropertyName, false);
    }

    public partial class UltraGridRow
    {
        /// <summary>This grid shows the top band only, so no row has a parent row.</summary>
        public bool HasParent() => false;
    }

    public partial class UltraGridCell
    {
        private static readonly ConditionalWeakTable<DataGridViewCell, Component> Editors = new ConditionalWeakTable<DataGridViewCell, Component>();

        /// <summary>The cell's own editor, over the column's.</summary>
        public Component EditorComponent
        {
            get => Editors.TryGetValue(GridCell, out var editor) ? editor : null;
            set
            {
                Editors.Remove(GridCell);
                if (value != null)
                    Editors.Add(GridCell, value);
                if (value is UltraWinEditors.UltraControlContainerEditor)
                    Column.Grid.UseContainerEditors();
                if (value is UltraWinEditors.UltraNumericEditor)
                    Column.Grid.UseNumericEditors();
            }
        }
    }

    public partial class UltraGridChildBand
    {
        public string Key => Band.Key;
    }

    public partial class ChildBandsCollection
    {
        public UltraGridChildBand this[int index] => _bands[index];
    }
}

// Stand-in for the Infragistics grid layout that a designer declares: bands and columns built in InitializeComponent reach the grid through its layout's BandsSerializer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowAddNew { Default, No, Yes, FixedAddRowOnTop, FixedAddRowOnBottom, TemplateOnBottom, TemplateOnTop }

    public enum RowConnectorStyle { Default, None, Dotted, Dashed, Solid, Inset, Raised }

    public partial class BandsCollection
    {
        /// <summary>The band of the child rows that a list property of the top band's items holds (Infragistics shows such a
        /// property as a child band, not as a column); any other key, such as the one the designer gave it, the top band.</summary>
        public UltraGridBand this[string key] => ChildBand(key) ?? _band;
    }

    public partial class UltraGridBand
    {
        /// <summary>A band declared by the designer; it holds its columns until it is added to a grid's layout.</summary>
        public UltraGridBand(string key, int parentIndex) : this((UltraGrid)null)
        {
        }

        internal bool? DeclaredColHeadersVisible { get; private set; }
    }

    public partial class ColumnsCollection
    {
        internal List<UltraGridColumn> Declared { get; } = new List<UltraGridColumn>();

        public void AddRange(object[] columns)
        {
            Declared.AddRange(columns.Cast<UltraGridColumn>());
            if (_grid != null)
            {
                BandsSerializer.Attach(_grid, Declared);
                Declared.Clear();
            }
        }
    }

    public partial class UltraGridColumn
    {
        internal SortIndicator? DeclaredSortIndicator { get; private set; }

        /// <summary>A column declared by the designer, bound to the data member of the same key.</summary>
        public UltraGridColumn(string key) : this(null, new DataGridViewTextBoxColumn { Name = key, DataPropertyName = key, HeaderText = key })
        {
        }

        public UltraGridColumn(string key, int index) : this(key)
        {
        }

        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key)
        {
            DeclaredSortIndicator = sortIndicator;
            Hidden = hidden;
        }

        public AutoCompleteMode AutoCompleteMode { get; set; }

        public string ForceApplyResources { get; set; }
    }

    public partial class ColumnHeader
    {
        internal int? DeclaredPosition { get; set; }
    }

    public class BandsSerializer
    {
        private readonly UltraGrid _grid;

        internal BandsSerializer(UltraGrid grid)
        {
            _grid = grid;
        }

        public void Add(UltraGridBand band)
        {
            Attach(_grid, band.Columns.Declared);
            band.Columns.Declared.Clear();
            if (band.DeclaredColHeadersVisible.HasValue)
            {
                _grid.ColumnHeadersVisible = band.DeclaredColHeadersVisible.Value;
            }
        }

        /// <summary>Adds the declared columns to the grid (an image column where the type is an image), in their declared order, with their sort indicators.</summary>
        internal static void Attach(UltraGrid grid, IEnumerable<UltraGridColumn> declared)
        {
            var added = new List<Tuple<DataGridViewColumn, UltraGridColumn>>();
            foreach (UltraGridColumn column in declared)
            {
                DataGridViewColumn gridColumn = column.GridColumn;
                if (typeof(Image).IsAssignableFrom(gridColumn.ValueType ?? typeof(object)))
                {
                    gridColumn = new DataGridViewImageColumn { Name = gridColumn.Name, DataPropertyName = gridColumn.DataPropertyName, HeaderText = gridColumn.HeaderText, Visible = gridColumn.Visible, Width = gridColumn.Width, ValueType = gridColumn.ValueType };
                }
                grid.Columns.Add(gridColumn);
                added.Add(Tuple.Create(gridColumn, column));
            }
            foreach (var pair in added.Where(x => x.Item2.Header.DeclaredPosition.HasValue).OrderBy(x => x.Item2.Header.DeclaredPosition.Value))
            {
                ColumnHeader.MoveTo(pair.Item1, Math.Min(pair.Item2.Header.DeclaredPosition.Value, grid.Columns.Count - 1));
            }
            foreach (var pair in added.Where(x => x.Item2.DeclaredSortIndicator.HasValue))
            {
                grid.Wrap(pair.Item1).SortIndicator = pair.Item2.DeclaredSortIndicator.Value;
            }
        }
    }

    public partial class UltraGridLayout
    {
        private BandsSerializer _bandsSerializer;

        public BandsSerializer BandsSerializer => _bandsSerializer ?? (_bandsSerializer = new BandsSerializer(_grid));

        public RowConnectorStyle RowConnectorStyle { get; set; }
    }

    public partial class UltraGridOverride
    {
        private Appearance _selectedRowAppearance;

        public AllowAddNew AllowAddNew
        {
            get => _grid.AllowUserToAddRows ? AllowAddNew.Yes : AllowAddNew.No;
            set => _grid.AllowUserToAddRows = value != AllowAddNew.No && value != AllowAddNew.Default;
        }

        public int RowSelectorWidth
        {
            get => _grid.RowHeadersWidth;
            set => _grid.RowHeadersWidth = Math.Max(value, 4);
        }

        /// <summary>Its colours show on the selected rows.</summary>
        public Appearance SelectedRowAppearance
        {
            get => _selectedRowAppearance;
            set
            {
                _selectedRowAppearance = value;
                if (value != null)
                {
                    _grid.DefaultCellStyle.SelectionBackColor = value.BackColor.IsEmpty ? _grid.DefaultCellStyle.SelectionBackColor : value.BackColor;
                    _grid.DefaultCellStyle.SelectionForeColor = value.ForeColor.IsEmpty ? _grid.DefaultCellStyle.SelectionForeColor : value.ForeColor;
                }
            }
        }
    }

    public partial class ColumnFilter
    {
        public void ClearFilterConditions() => FilterConditions.Clear();
    }

    public partial class RowsCollection
    {
        /// <summary>The row showing the item at this index of the bound list; null when that row is filtered out or absent.</summary>
        public UltraGridRow GetRowWithListIndex(int listIndex) => this.FirstOrDefault(x => x.ListIndex == listIndex && x.GridRow.Visible);

        /// <summary>The visible row at this position; null past the last one.</summary>
        public UltraGridRow GetRowAtVisibleIndex(int visibleIndex) => this.Where(x => x.GridRow.Visible).ElementAtOrDefault(visibleIndex);
    }

    public class RowScrollRegion
    {
        private readonly UltraGrid _grid;

        internal RowScrollRegion(UltraGrid grid)
        {
            _grid = grid;
        }

        public void ScrollRowIntoView(UltraGridRow row)
        {
            if (row != null && row.GridRow.Visible && row.GridRow.Index >= 0)
            {
                _grid.FirstDisplayedScrollingRowIndex = row.GridRow.Index;
            }
        }

        public void Scroll(RowScrollAction action)
        {
            int first = _grid.FirstDisplayedScrollingRowIndex;
            int step = action == RowScrollAction.LineUp ? -1 : action == RowScrollAction.LineDown ? 1 : 0;
            if (first >= 0 && first + step >= 0 && first + step < _grid.Rows.Count)
            {
                _grid.FirstDisplayedScrollingRowIndex = first + step;
            }
        }
    }

    public enum RowScrollAction { LineUp, LineDown }

    public partial class UltraGrid
    {
        public RowScrollRegion ActiveRowScrollRegion => new RowScrollRegion(this);

        /// <summary>Raised when the user starts dragging with the left button over selected rows.</summary>
        public event System.ComponentModel.CancelEventHandler SelectionDrag;

        private System.Drawing.Point _selectionDragStart;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _selectionDragStart = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var size = SystemInformation.DragSize;
            if (e.Button == MouseButtons.Left && SelectedRows.Count > 0 &&
                (Math.Abs(e.X - _selectionDragStart.X) > size.Width || Math.Abs(e.Y - _selectionDragStart.Y) > size.Height))
            {
                _selectionDragStart = e.Location;
                SelectionDrag?.Invoke(this, new System.ComponentModel.CancelEventArgs());
            }
        }
    }
}

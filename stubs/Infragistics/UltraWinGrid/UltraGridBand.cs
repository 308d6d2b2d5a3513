// Stand-in for the Infragistics grid band and columns: one band over the DataGridView's columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class BandsCollection
    {
        private readonly UltraGridBand _band;

        internal BandsCollection(UltraGrid grid)
        {
            _band = new UltraGridBand(grid);
        }

        /// <summary>Only the top band: child bands are not shown by this stand-in.</summary>
        public UltraGridBand this[int index] => index == 0 ? _band : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public partial class UltraGridBand
    {
        private readonly UltraGrid _grid;

        internal UltraGridBand(UltraGrid grid)
        {
            _grid = grid;
            Columns = new ColumnsCollection(grid);
            SortedColumns = new SortedColumnsCollection(grid);
        }

        public ColumnsCollection Columns { get; }

        public SortedColumnsCollection SortedColumns { get; }

        /// <summary>A band that the designer declares keeps it until it is added to a grid's layout.</summary>
        public bool ColHeadersVisible
        {
            get => _grid?.ColumnHeadersVisible ?? DeclaredColHeadersVisible ?? true;
            set
            {
                if (_grid == null)
                {
                    DeclaredColHeadersVisible = value;
                }
                else
                {
                    _grid.ColumnHeadersVisible = value;
                }
            }
        }
    }

    public partial class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGrid _grid;

        internal ColumnsCollection(UltraGrid grid)
        {
            _grid = grid;
        }

        public UltraGridColumn this[string key] => this.FirstOrDefault(x => x.Key == key) ?? throw new ArgumentException(key, nameof(key));

        public bool Exists(string key) => this.Any(x => x.Key == key);

        /// <summary>Adds an unbound column; one of this key already there (InitializeLayout is raised again when the list's items change their type) is kept.</summary>
        public UltraGridColumn Add(string key) => Insert(_grid.Columns.Count, key);

        /// <summary>Adds an unbound column at this position; one of this key already there is kept, as with Add.</summary>
        public UltraGridColumn Insert(int index, string key)
        {
            DataGridViewColumn column = _grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => !x.IsDataBound && x.Name == key);
            if (column != null)
            {
                return _grid.Wrap(column);
            }
            column = new DataGridViewTextBoxColumn { Name = key, HeaderText = key };
            _grid.Columns.Insert(Math.Min(index, _grid.Columns.Count), column);
            return _grid.Wrap(column);
        }

        public IEnumerator<UltraGridColumn> GetEnumerator() => _grid.Columns.Cast<DataGridViewColumn>().Select(_grid.Wrap).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The columns with a sort indicator, in the order they were given one; the grid's rows are sorted on them.</summary>
    public partial class SortedColumnsCollection
    {
        private readonly UltraGrid _grid;
        private readonly List<UltraGridColumn> _columns = new List<UltraGridColumn>();

        internal SortedColumnsCollection(UltraGrid grid)
        {
            _grid = grid;
        }

        /// <summary>The grid's columns that are sorted, the first the first key.</summary>
        internal IEnumerable<UltraGridColumn> Sorting => _columns.Where(x => x.GridColumn.DataGridView == _grid && (x.SortIndicator == SortIndicator.Ascending || x.SortIndicator == SortIndicator.Descending));

        /// <summary>A column given a sort indicator joins the sorted columns, and the rows are sorted; one given none leaves them.</summary>
        internal void Follow(UltraGridColumn column)
        {
            _columns.Remove(column);
            if (column.SortIndicator == SortIndicator.Ascending || column.SortIndicator == SortIndicator.Descending)
            {
                _columns.Add(column);
                RefreshSort(false);
            }
        }

        public void RefreshSort(bool regroup) => _grid.SortRows();
    }

    public partial class UltraGridColumn
    {
        private readonly UltraGrid _grid;

        internal UltraGridColumn(UltraGrid grid, DataGridViewColumn column)
        {
            _grid = grid;
            GridColumn = column;
            Header = new ColumnHeader(column) { Column = this };
        }

        public UltraGridBand Band => _grid.DisplayLayout.Bands[0];

        public string Format { get; set; }

        public IComparer SortComparer { get; set; }

        internal DataGridViewColumn GridColumn { get; }

        public string Key => string.IsNullOrEmpty(GridColumn.DataPropertyName) ? GridColumn.Name : GridColumn.DataPropertyName;

        public bool IsBound => GridColumn.IsDataBound;

        public ColumnHeader Header { get; }

        public bool Hidden
        {
            get => !GridColumn.Visible;
            set => GridColumn.Visible = !value;
        }

        public int Width
        {
            get => GridColumn.Width;
            set => GridColumn.Width = value;
        }

        /// <summary>The width the code, the user or an auto size gave the column, which the layout's AutoFitStyle fits from.</summary>
        internal int OwnWidth { get; set; }

        public Type DataType
        {
            get => GridColumn.ValueType;
            set => GridColumn.ValueType = value;
        }

        public Activation CellActivation
        {
            get => GridColumn.ReadOnly ? Activation.NoEdit : Activation.AllowEdit;
            set => GridColumn.ReadOnly = value != Activation.AllowEdit;
        }

        public SortIndicator SortIndicator
        {
            get => GridColumn.HeaderCell.SortGlyphDirection == SortOrder.Ascending ? SortIndicator.Ascending : GridColumn.HeaderCell.SortGlyphDirection == SortOrder.Descending ? SortIndicator.Descending : SortIndicator.None;
            set
            {
                GridColumn.HeaderCell.SortGlyphDirection = value == SortIndicator.Ascending ? SortOrder.Ascending : value == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
                _grid?.DisplayLayout.Bands[0].SortedColumns.Follow(this);
            }
        }

        public ColumnStyle Style { get; set; }

        public EmbeddableEditorBase Editor { get; set; }

        public char PromptChar { get; set; }

        public object MinValue { get; set; }

        public object MaxValue { get; set; }

        /// <summary>The edited text in the column's type, through its type converter; the text itself where none converts it.</summary>
        internal object Parse(object formattedValue)
        {
            Type type = System.Nullable.GetUnderlyingType(GridColumn.ValueType ?? typeof(string)) ?? GridColumn.ValueType ?? typeof(string);
            if (Editor is EditorWithText editor)
            {
                object converted = editor.Convert(ConversionDirection.DisplayToEditor, formattedValue, out bool handled);
                if (handled)
                {
                    return converted;
                }
            }
            TypeConverter converter = TypeDescriptor.GetConverter(type);
            if (!(formattedValue is string text) || type == typeof(string) || !converter.CanConvertFrom(typeof(string)))
            {
                return formattedValue;
            }
            try
            {
                return string.IsNullOrEmpty(text) ? null : converter.ConvertFrom(text);
            }
            catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex.InnerException is FormatException)
            {
                return formattedValue;
            }
        }

        /// <summary>True when the edited text lies within MinValue..MaxValue, both compared in the column's type.</summary>
        internal bool Accepts(object formattedValue)
        {
            Type type = System.Nullable.GetUnderlyingType(GridColumn.ValueType ?? typeof(string)) ?? GridColumn.ValueType ?? typeof(string);
            string text = Convert.ToString(formattedValue);
            if (string.IsNullOrEmpty(text) || !typeof(IComparable).IsAssignableFrom(type))
            {
                return true;
            }
            try
            {
                var value = (IComparable)Convert.ChangeType(text, type);
                return (MinValue == null || value.CompareTo(Convert.ChangeType(MinValue, type)) >= 0)
                    && (MaxValue == null || value.CompareTo(Convert.ChangeType(MaxValue, type)) <= 0);
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }

    public partial class ColumnHeader
    {
        private readonly DataGridViewColumn _column;

        internal ColumnHeader(DataGridViewColumn column)
        {
            _column = column;
            Appearance = new Appearance();
        }

        private Appearance _appearance;

        /// <summary>Its colours show on the header cell, also when changed later or when another appearance is set.</summary>
        public Appearance Appearance
        {
            get => _appearance;
            set
            {
                if (_appearance != null) _appearance.Changed -= AppearanceOnChanged;
                _appearance = value ?? new Appearance();
                _appearance.Changed += AppearanceOnChanged;
                AppearanceOnChanged(this, EventArgs.Empty);
            }
        }

        private void AppearanceOnChanged(object sender, EventArgs e)
        {
            _column.HeaderCell.Style.ForeColor = _appearance.ForeColor;
            _column.HeaderCell.Style.BackColor = _appearance.BackColor;
        }

        public string Caption
        {
            get => _column.HeaderText;
            set => _column.HeaderText = value;
        }

        public string ToolTipText
        {
            get => _column.ToolTipText;
            set => _column.ToolTipText = value;
        }

        public int VisiblePosition
        {
            get => _column.DisplayIndex;
            set
            {
                if (_column.DataGridView == null)
                {
                    DeclaredPosition = value;
                }
                else
                {
                    MoveTo(_column, Math.Min(value, _column.DataGridView.Columns.Count - 1));
                }
            }
        }

        /// <summary>
        /// Puts the column at this display position, the others keeping their order, as .NET's grid does. Mono's grid puts a
        /// column given another's position before or after that one as its sort happens to, so there each column in turn is
        /// given the place after the last.
        /// </summary>
        internal static void MoveTo(DataGridViewColumn column, int position)
        {
            DataGridViewColumnCollection columns = column.DataGridView.Columns;
            List<DataGridViewColumn> order = columns.Cast<DataGridViewColumn>().Where(x => x != column).OrderBy(x => x.DisplayIndex).ToList();
            order.Insert(position, column);
            column.DisplayIndex = position;
            if (!columns.Cast<DataGridViewColumn>().OrderBy(x => x.DisplayIndex).SequenceEqual(order))
            {
                foreach (DataGridViewColumn x in order)
                {
                    x.DisplayIndex = columns.Count;
                }
            }
        }
    }
}

// Stand-in for the Infragistics grid's sort of its rows on the band's sorted columns, also where a list is bound: the grid
// shows the list's items in the sort's order, and the list keeps its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        private SortedRows _sortedRows;
        private bool _sorting;
        private bool _binding;
        private bool _sortAfterEdit;

        /// <summary>The rows that a binding made are sorted once it is done; a sort asked for while it runs waits for that.</summary>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            _binding = true;
            try
            {
                CompleteBinding(e);
            }
            finally
            {
                _binding = false;
            }
            SortBoundRows();
        }

        /// <summary>The band's sorted columns, the first the first key.</summary>
        private List<UltraGridColumn> SortingColumns => DisplayLayout.Bands[0].SortedColumns.Sorting.ToList();

        /// <summary>Rows in the order of the sorted columns, each ascending or descending, through its SortComparer where one is set.</summary>
        private RowComparer RowOrder(List<UltraGridColumn> columns) => new RowComparer((x, y) => columns.Select(column => (column.SortIndicator == SortIndicator.Descending ? -1 : 1) * (column.SortComparer != null
            ? column.SortComparer.Compare(new UltraGridCell(new UltraGridRow(this, x), column), new UltraGridCell(new UltraGridRow(this, y), column))
            : Comparer.Default.Compare(x.Cells[column.GridColumn.Index].Value, y.Cells[column.GridColumn.Index].Value))).FirstOrDefault(x => x != 0));

        /// <summary>The bound rows' items in the sort's order, rows of equal keys keeping theirs.</summary>
        private List<object> SortedItems(List<UltraGridColumn> columns) =>
            GridRows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).OrderBy(x => x, RowOrder(columns)).Select(x => x.DataBoundItem).ToList();

        /// <summary>
        /// Binds the list, while the band is sorted through its sorted view: Mono's grid shows a bound list's items in the
        /// list's order. Mono's grid binds anew for another data source, so the view is bound in the list's place at once.
        /// </summary>
        private void ShowRows(object source, string member)
        {
            DropSortedRows();
            object shown = source == null || BindingContext == null || SortingColumns.Count == 0 ? source : _sortedRows = new SortedRows(this, BindingContext, source, member);
            member = shown is SortedRows ? string.Empty : member;
            if (base.DataMember != member)
            {
                base.DataSource = null;
                base.DataMember = member;
            }
            base.DataSource = shown;
        }

        /// <summary>
        /// Puts the rows in the order of the band's sorted columns. A bound grid shows its list's sorted view; its current
        /// cell and selected rows stay with their items.
        /// </summary>
        internal void SortRows()
        {
            List<UltraGridColumn> columns = SortingColumns;
            if (columns.Count == 0 || _sorting || _binding)
            {
                return;
            }
            if (base.DataSource == null)
            {
                Sort(RowOrder(columns));
                return;
            }
            if (BindingContext == null)
            {
                return;
            }
            if (IsCurrentCellInEditMode)
            {
                // The rows bound anew while an edit is made or ends would take it into the item that comes to the row.
                _sortAfterEdit = true;
                return;
            }
            _sorting = true;
            try
            {
                object current = CurrentRow?.DataBoundItem;
                int column = CurrentCell?.ColumnIndex ?? -1;
                List<object> selected = SelectedRows.Cast<DataGridViewRow>().Select(x => x.DataBoundItem).ToList();
                bool bound = _sortedRows == null;
                if (bound)
                {
                    ShowRows(base.DataSource, base.DataMember);
                }
                if (!_sortedRows.Show(SortedItems(columns), true) && !bound)
                {
                    return;
                }
                DataGridViewRow row = GridRows.Cast<DataGridViewRow>().FirstOrDefault(x => current != null && ReferenceEquals(x.DataBoundItem, current));
                if (row != null && column >= 0 && row.Cells[column].Visible)
                {
                    CurrentCell = row.Cells[column];
                }
                ClearSelection();
                foreach (DataGridViewRow shown in GridRows.Cast<DataGridViewRow>().Where(x => selected.Any(item => ReferenceEquals(item, x.DataBoundItem))))
                {
                    shown.Selected = true;
                }
            }
            finally
            {
                _sorting = false;
            }
        }

        /// <summary>
        /// Sorts the rows that a binding made. Within the binding, Mono's grid can't be bound anew: its rows take the sorted
        /// view's order as they stand (their bound cells read their items by position) and are initialized again, and the
        /// list's current item stays current. A list bound without its view is sorted once the binding is done.
        /// </summary>
        private void SortBoundRows()
        {
            List<UltraGridColumn> columns = SortingColumns;
            if (columns.Count == 0 || _sorting)
            {
                return;
            }
            if (_sortedRows == null)
            {
                if (IsHandleCreated && base.DataSource != null)
                {
                    BeginInvoke((Action)SortRows);
                }
                return;
            }
            if (_sortedRows.Show(SortedItems(columns), false))
            {
                foreach (UltraGridRow row in Rows)
                {
                    InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, false));
                }
                _sortedRows.FollowList();
                Invalidate();
            }
        }

        /// <summary>A sort asked for during a cell's edit follows once the edit has ended.</summary>
        private void SortAfterEdit()
        {
            if (_sortAfterEdit && IsHandleCreated)
            {
                _sortAfterEdit = false;
                BeginInvoke((Action)SortRows);
            }
        }

        /// <summary>The sorted view goes with the list it shows.</summary>
        private void DropSortedRows()
        {
            _sortedRows?.Dispose();
            _sortedRows = null;
        }

        private sealed class RowComparer : IComparer, IComparer<DataGridViewRow>
        {
            private readonly Func<DataGridViewRow, DataGridViewRow, int> _compare;

            public RowComparer(Func<DataGridViewRow, DataGridViewRow, int> compare)
            {
                _compare = compare;
            }

            public int Compare(DataGridViewRow x, DataGridViewRow y) => _compare(x, y);

            public int Compare(object x, object y) => _compare((DataGridViewRow)x, (DataGridViewRow)y);
        }

        /// <summary>
        /// A bound list's items in the order that the grid's sort gives them: items the list gets come last, until the next sort;
        /// the grid's edits, additions and removals go to the list. The list's current item follows the grid's row, and the
        /// grid's row the list's current item.
        /// </summary>
        private sealed class SortedRows : IBindingList, ITypedList, IDisposable
        {
            private readonly UltraGrid _grid;
            private readonly CurrencyManager _manager;
            private readonly IList _list;
            private List<object> _items;
            private List<object> _listed;
            private readonly CurrencyManager _rows;

            public SortedRows(UltraGrid grid, BindingContext context, object source, string member)
            {
                _grid = grid;
                Source = source;
                Member = member;
                _manager = (CurrencyManager)context[source, member];
                _list = _manager.List;
                _listed = _list.Cast<object>().ToList();
                _items = _listed.ToList();
                if (_list is IBindingList list)
                {
                    list.ListChanged += ListOnListChanged;
                }
                _manager.PositionChanged += ManagerOnPositionChanged;
                _rows = (CurrencyManager)context[this];
                _rows.PositionChanged += RowsOnPositionChanged;
            }

            public object Source { get; }

            public string Member { get; }

            public event ListChangedEventHandler ListChanged;

            /// <summary>Shows the items in this order, telling the grid where asked; false when they stand so already.</summary>
            public bool Show(List<object> items, bool tell)
            {
                if (items.Count == _items.Count && !items.Where((x, i) => !ReferenceEquals(x, _items[i])).Any())
                {
                    return false;
                }
                _items = items;
                if (tell)
                {
                    ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
                return true;
            }

            /// <summary>The list's current item becomes the grid's current row.</summary>
            public void FollowList() => ManagerOnPositionChanged(_manager, EventArgs.Empty);

            private int Shown(object item) => _items.FindIndex(x => ReferenceEquals(x, item));

            private void ListOnListChanged(object sender, ListChangedEventArgs e)
            {
                switch (e.ListChangedType)
                {
                    case ListChangedType.ItemAdded when e.NewIndex >= 0 && e.NewIndex < _list.Count && _listed.Count + 1 == _list.Count:
                        _listed.Insert(e.NewIndex, _list[e.NewIndex]);
                        _items.Add(_list[e.NewIndex]);
                        ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, _items.Count - 1));
                        break;
                    case ListChangedType.ItemDeleted when e.NewIndex >= 0 && e.NewIndex < _listed.Count && _listed.Count - 1 == _list.Count:
                        int deleted = Shown(_listed[e.NewIndex]);
                        _listed.RemoveAt(e.NewIndex);
                        _items.RemoveAt(deleted);
                        ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, deleted));
                        break;
                    case ListChangedType.ItemChanged when e.NewIndex >= 0 && e.NewIndex < _list.Count && _listed.Count == _list.Count && Shown(_listed[e.NewIndex]) >= 0:
                        int changed = Shown(_listed[e.NewIndex]);
                        _listed[e.NewIndex] = _items[changed] = _list[e.NewIndex];
                        ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemChanged, changed, e.PropertyDescriptor));
                        break;
                    case ListChangedType.PropertyDescriptorAdded:
                    case ListChangedType.PropertyDescriptorChanged:
                    case ListChangedType.PropertyDescriptorDeleted:
                        ListChanged?.Invoke(this, e);
                        break;
                    default:
                        // The list read anew: its items that the grid shows keep their place, the others come last; then the grid sorts them.
                        _listed = _list.Cast<object>().ToList();
                        _items = _items.Where(x => _listed.Any(item => ReferenceEquals(item, x))).Concat(_listed.Where(x => Shown(x) < 0)).ToList();
                        ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
                        _grid.SortRows();
                        break;
                }
            }

            private void RowsOnPositionChanged(object sender, EventArgs e)
            {
                if (_rows.Position >= 0 && _rows.Position < _items.Count)
                {
                    int position = _list.IndexOf(_items[_rows.Position]);
                    if (position >= 0 && position != _manager.Position)
                    {
                        _manager.Position = position;
                    }
                }
            }

            private void ManagerOnPositionChanged(object sender, EventArgs e)
            {
                int position = _manager.Position >= 0 && _manager.Position < _list.Count ? Shown(_list[_manager.Position]) : -1;
                if (position >= 0 && position != _rows.Position)
                {
                    _rows.Position = position;
                }
            }

            public void Dispose()
            {
                if (_list is IBindingList list)
                {
                    list.ListChanged -= ListOnListChanged;
                }
                _manager.PositionChanged -= ManagerOnPositionChanged;
                _rows.PositionChanged -= RowsOnPositionChanged;
            }

            public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) => _manager.GetItemProperties();

            public string GetListName(PropertyDescriptor[] listAccessors) => string.Empty;

            public object this[int index]
            {
                get => _items[index];
                set => _list[_list.IndexOf(_items[index])] = value;
            }

            public int Count => _items.Count;

            public bool IsReadOnly => _list.IsReadOnly;

            public bool IsFixedSize => _list.IsFixedSize;

            public bool IsSynchronized => false;

            public object SyncRoot => this;

            public bool AllowNew => (_list as IBindingList)?.AllowNew ?? false;

            public bool AllowEdit => (_list as IBindingList)?.AllowEdit ?? !_list.IsReadOnly;

            public bool AllowRemove => (_list as IBindingList)?.AllowRemove ?? !_list.IsFixedSize;

            public bool SupportsChangeNotification => true;

            public bool SupportsSearching => false;

            public bool SupportsSorting => false;

            public bool IsSorted => false;

            public PropertyDescriptor SortProperty => null;

            public ListSortDirection SortDirection => ListSortDirection.Ascending;

            public object AddNew() => ((IBindingList)_list).AddNew();

            public int Add(object value)
            {
                Change(() => _list.Add(value));
                return Shown(value);
            }

            public void Insert(int index, object value) => Add(value);

            public void Remove(object value) => Change(() => _list.Remove(value));

            public void RemoveAt(int index) => Remove(_items[index]);

            public void Clear() => Change(_list.Clear);

            /// <summary>A change of a list that tells of none is read anew.</summary>
            private void Change(Action change)
            {
                change();
                if (!(_list is IBindingList))
                {
                    ListOnListChanged(_list, new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
            }

            public bool Contains(object value) => Shown(value) >= 0;

            public int IndexOf(object value) => Shown(value);

            public void CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);

            public IEnumerator GetEnumerator() => _items.GetEnumerator();

            public void AddIndex(PropertyDescriptor property)
            {
            }

            public void RemoveIndex(PropertyDescriptor property)
            {
            }

            public void ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();

            public void RemoveSort() => throw new NotSupportedException();

            public int Find(PropertyDescriptor property, object key) => throw new NotSupportedException();
        }
    }
}

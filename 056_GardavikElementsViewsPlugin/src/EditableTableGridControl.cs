using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// <para>Concrete control for an editable table output.</para>
    /// </summary>
    public class EditableTableGridControl : OutputTableGridControl
    {
        private readonly EditableTableDefinitionControl _editableTableDefinitionControl;

        /// <summary>
        /// Editors are cached per data type and layout, so cells with the same layout share one
        /// editor instance. This control owns them and disposes them in Dispose.
        /// </summary>
        private readonly Dictionary<(Type DataType, ValueLayout Layout), Component> _gridCellEditors = new Dictionary<(Type, ValueLayout), Component>();
        /// <summary>
        /// Instantiates a new instance of the <see cref="EditableTableGridControl"/> class.
        /// </summary>
        /// <param name="editableTableDefinitionControl">The parent <see cref="EditableTableDefinitionControl"/>.</param>
        public EditableTableGridControl(EditableTableDefinitionControl editableTableDefinitionControl)
            : base(editableTableDefinitionControl)
        {
            _editableTableDefinitionControl = editableTableDefinitionControl;

            // By default every column enters edit mode on click. EnableColumnValueEdit can switch
            // single columns back to plain selection.
            grdList.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
        }

        /// <inheritdoc />
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // These handlers are attached on load and detached in Dispose. Attaching them
            // elsewhere as well would make each handler run twice.
            grdList.CellChange += GrdListOnCellChange;
            grdList.InitializeRow += GrdListOnInitializeRow;
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (KeyValuePair<(Type DataType, ValueLayout Layout), Component> keyValuePair in _gridCellEditors)
                {
                    // Cached editors may still be attached to cells, so they are disposed here and
                    // not when a cell changes layout.
                    keyValuePair.Value.Dispose();
                }

                if (grdList != null)
                {
                    grdList.CellChange -= GrdListOnCellChange;
                    grdList.InitializeRow -= GrdListOnInitializeRow;
                }
            }
            base.Dispose(disposing);
        }

        private void GrdListOnCellChange(object sender, CellEventArgs e)
        {
            if (IsEditSwitch(e.Cell))
            {
                // The row is committed at once for edit-switch columns, so the presenter sees the
                // switch without waiting for the user to leave the row.
                e.Cell.Row.Update();
            }
        }

        private bool IsEditSwitch(UltraGridCell cell)
        {
            return _editableTableDefinitionControl.IsEditSwitch(cell.Column);
        }

        private void GrdListOnInitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;
            // ListIndex serves as the row id that SetCellIsEditable and SetCellLayout later pass
            // to GetRowWithListIndex.
            _editableTableDefinitionControl.RequestRowFormat(row.Band.Key, row.ListIndex, row.ListObject);
        }

        /// <summary>
        /// Will set a cell at a specific row inside a specific band to be editable.
        /// </summary>
        /// <param name="bandKey">The key of the band the row with the cell resides in.</param>
        /// <param name="columnKey">The key of the column that includes the cell.</param>
        /// <param name="rowId">The identifier of the row whose cell should be edited.</param>
        /// <param name="isEditable">Whether the cell should be editable.</param>
        public void SetCellIsEditable(string bandKey, string columnKey, int rowId, bool isEditable)
        {
            // Rows are looked up by list index within the band's rows, matching the ids handed out
            // in GrdListOnInitializeRow.
            var row = GetRows(bandKey).GetRowWithListIndex(rowId);
            row.Cells[columnKey].Activation = isEditable ? Activation.AllowEdit : Activation.Disabled;
        }

        private RowsCollection GetRows(string bandKey)
        {
            RowsCollection rows = grdList.Rows;
            // Top-level rows are used directly when their band matches; otherwise child bands are
            // searched recursively.
            return rows.Band.Key == bandKey ? rows : GetRows(bandKey, rows);
        }

        private static RowsCollection GetRows(string bandKey, RowsCollection rows)
        {
            foreach (UltraGridRow row in rows)
            {
                foreach (UltraGridChildBand childBand in row.ChildBands)
                {
                    RowsCollection childRows = childBand.Rows;
                    RowsCollection found = childBand.Key == bandKey
                        ? childRows
                        : GetRows(bandKey, childRows);
                    if (found != null) return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Will set the layout of a cell inside a specific band at a specific row.
        /// </summary>
        /// <param name="bandKey">The key of the band the row with the cell resides in.</param>
        /// <param name="columnKey">The key of the column that includes the cell.</param>
        /// <param name="rowId">The identifier of the row whose cell should be edited.</param>
        /// <param name="layout">The new layout of the cell.</param>
        public void SetCellLayout(string bandKey, string columnKey, int rowId, ValueLayout layout)
        {
            var cell = GetRows(bandKey).GetRowWithListIndex(rowId).Cells[columnKey];
            var column = cell.Column;
            var dataType = column.DataType;
            // An attached editor whose mask and limits already equal the layout is kept. HasLayout
            // is false for non-numeric types, and TryGetOrCreateEditor then also returns false, so
            // such cells are left unchanged.
            if (cell.EditorComponent != null && HasLayout(cell.EditorComponent, dataType, layout)) return;

            if (TryGetOrCreateEditor(dataType, layout, out var editor))
            {
                // The column format is cleared so the editor mask controls how the value is shown.
                column.Format = null;
                column.UseEditorMaskSettings = true;
                cell.EditorComponent = editor;
            }
        }

        private static bool HasLayout(Component editor, Type dataType, ValueLayout layout)
        {
            // Only numeric editors are ever created, and the cast below relies on this check.
            if (!dataType.IsNumeric())
            {
                return false;
            }

            var numeritEditor = (UltraNumericEditor)editor;
            // Limits stored as type extremes read back as null, so an editor built from a layout
            // without limits compares equal to that layout. For example, an int layout with no
            // maximum gets MaxValue int.MaxValue, which reads back as null.
            return new ValueLayout(numeritEditor.MaskInput,
                ToNullableDouble(GetConstraintValue(numeritEditor.NumericType, numeritEditor.MinValue)),
                ToNullableDouble(GetConstraintValue(numeritEditor.NumericType, numeritEditor.MaxValue))) == layout;
        }

        private static double? ToNullableDouble(object value)
        {
            return value == null ? (double?)null : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private static object GetConstraintValue(NumericType numericType, [NotNull] object value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));

            switch (numericType)
            {
                case NumericType.Integer:
                    var intValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    // The comparisons are strict, so exactly the type extreme means "no limit".
                    return intValue > int.MinValue && intValue < int.MaxValue ? value : null;
                case NumericType.Double:
                    var doubleValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    return doubleValue > double.MinValue && doubleValue < double.MaxValue ? value : null;
                case NumericType.Decimal:
                    var decimalValue = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                    return decimalValue > decimal.MinValue && decimalValue < decimal.MaxValue ? value : null;
                default:
                    throw new ArgumentOutOfRangeException(nameof(numericType), numericType, null);
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Editor is stored in dictionary, of which all content is disposed during Dispose.")]
        private bool TryGetOrCreateEditor(Type dataType, ValueLayout layout, out Component editor)
        {
            // The key pairs data type and layout. Int and int? are separate keys even though they
            // get the same kind of editor.
            if (_gridCellEditors.TryGetValue((dataType, layout), out editor))
            {
                return true;
            }

            if (TryGetNumericType(dataType, out var numericType))
            {
                var newEditor = CreateNumericEditor(numericType, layout);
                // Only numeric types are cached. Other types get no editor, and callers leave
                // those cells unchanged.
                _gridCellEditors[(dataType, layout)] = newEditor;
                editor = newEditor;
                return true;
            }
            return false;
        }

        private static bool TryGetNumericType(Type dataType, out NumericType numericType)
        {
            // Nullable numeric types get the editor of their underlying type.
            if (dataType.TryUnwrapNullableType(out var underlyingType))
            {
                dataType = underlyingType;
            }

            if (dataType == typeof(double))
            {
                numericType = NumericType.Double;
                return true;
            }
            if (dataType == typeof(int))
            {
                numericType = NumericType.Integer;
                return true;
            }
            if (dataType == typeof(decimal))
            {
                numericType = NumericType.Decimal;
                return true;
            }
            numericType = default(NumericType);
            return false;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Editor is stored in dictionary, of which all content is disposed during Dispose.")]
        private static UltraNumericEditor CreateNumericEditor(NumericType numericType, ValueLayout layout)
        {
            // PromptChar is a space so that empty mask positions show as blanks.
            return new UltraNumericEditor
            {
                NumericType = numericType,
                PromptChar = ' ',
                MaskInput = layout.InputMask,
                MinValue = GetConstraintValue(numericType, layout, true),
                MaxValue = GetConstraintValue(numericType, layout, false)
            };
        }

        private static object GetConstraintValue(NumericType numericType, ValueLayout layout, bool isMin)
        {
            double? layoutValue = isMin ? layout.MinValue : layout.MaxValue;
            // A missing limit becomes the type extreme, which GetConstraintValue(NumericType,
            // object) maps back to null when comparing layouts.
            return layoutValue ?? GetExtremeValue(numericType, isMin);
        }

        private static object GetExtremeValue(NumericType numericType, bool isMin)
        {
            switch (numericType)
            {
                case NumericType.Integer:
                    return isMin ? int.MinValue : int.MaxValue;
                case NumericType.Double:
                    return isMin ? double.MinValue : double.MaxValue;
                case NumericType.Decimal:
                    return isMin ? decimal.MinValue : decimal.MaxValue;
                default:
                    throw new ArgumentOutOfRangeException(nameof(numericType), numericType, null);
            }
        }

        /// <summary>
        /// Will enable (or disable) the edit of the values of a specific column.
        /// </summary>
        /// <param name="bandKey">The key of the band the column resides in.</param>
        /// <param name="columnKey">The key of the column that should be edit-able now.</param>
        /// <param name="enabled">Whether or not the column should be edit-able.</param>
        public void EnableColumnValueEdit(string bandKey, string columnKey, bool enabled)
        {
            BandsCollection bands = GridDisplayLayout.Bands;
            if (!bands.Exists(bandKey)) return;

            ColumnsCollection columns = bands[bandKey].Columns;
            if (!columns.Exists(columnKey)) return;

            SetColumnValueEditEnabled(columns[columnKey], enabled);
        }

        private static void SetColumnValueEditEnabled(UltraGridColumn column, bool enabled)
        {
            column.CellClickAction = enabled ? CellClickAction.EditAndSelectText : CellClickAction.CellSelect;
        }

        /// <summary>
        /// Will apply the specified sort number to a specific column.
        /// </summary>
        /// <param name="bandKey">The key of the band the column resides in.</param>
        /// <param name="columnKey">The key of the column this sort number applies to.</param>
        /// <param name="sortNumber">The new sort number.</param>
        public void SetSortNumber(string bandKey, string columnKey, int sortNumber)
        {
            // -1 means no sort number, so the column keeps its current position.
            if (sortNumber == -1) return;

            BandsCollection bands = GridDisplayLayout.Bands;
            if (!bands.Exists(bandKey)) return;

            ColumnsCollection columns = bands[bandKey].Columns;
            if (!columns.Exists(columnKey)) return;

            // The sort number is used directly as the header's visible position, which decides the
            // column order.
            columns[columnKey].Header.VisiblePosition = sortNumber;
        }

        /// <summary>
        /// Will refresh the displayed grid data.
        /// </summary>
        public void RefreshData()
        {
            grdList.Rows.Refresh(RefreshRow.ReloadData);
        }

        /// <summary>
        /// Returns a parsed value based on the UI mask during editing.
        /// </summary>
        /// <param name="value">The actual value to be parsed.</param>
        /// <param name="layout">The layout of the value.</param>
        /// <returns>The parsed value.</returns>
        public object GetMaskedValue([NotNull] object value, [NotNull] ValueLayout layout)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            if (layout == null) throw new ArgumentNullException(nameof(layout));

            // Min and max values are unknown, so the editor is created without them.
            var noExtremeLayout = new ValueLayout(layout.InputMask, null, null);
            // The runtime type of the value selects the editor, so a boxed int uses the int
            // editor. Non-numeric types skip the editor and fall through to the end.
            var dataType = value.GetType();
            if (TryGetOrCreateEditor(dataType, noExtremeLayout, out var editor)
                && editor is UltraNumericEditor numericEditor)
            {
                // Assigning the value and reading Text passes the number through the input mask.
                // The text is then parsed with the current culture in which the editor formats it.
                numericEditor.Value = value;
                var number = numericEditor.Text;

                if (dataType == typeof(int)) return int.Parse(number, CultureInfo.CurrentCulture);
                if (dataType == typeof(double)) return double.Parse(number, CultureInfo.CurrentCulture);
                if (dataType == typeof(decimal)) return decimal.Parse(number, CultureInfo.CurrentCulture);
            }

            // Non-numeric values come back unchanged.
            return value;
        }
    }
}

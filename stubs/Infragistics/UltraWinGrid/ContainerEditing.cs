// Stand-in for the Infragistics grid's editing of cells through a control container editor (a column's or a cell's
// EditorComponent): a click shows the editor's editing control over the cell, given the cell's value, and the control's
// value goes back into the cell when the editing ends; the other cells show the text of their value's rendering control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        private Panel _containerHost;
        private DataGridViewCell _containerCell;
        private UltraControlContainerEditor _containerEditor;

        /// <summary>Sets the grid up for container editors when a column or cell is first given one.</summary>
        internal void UseContainerEditors()
        {
            if (_containerHost != null)
            {
                return;
            }
            _containerHost = new Panel { Visible = false };
            _containerHost.Leave += (sender, e) => EndContainerEdit();
            Controls.Add(_containerHost);
            CellMouseClick += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    BeginContainerEdit(base.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                }
            };
            // The grid's own editing (a key, F2, a click on the current cell) shows the editing control instead of a text box.
            CellBeginEdit += (sender, e) => e.Cancel |= BeginContainerEdit(CurrentCell);
            CurrentCellChanged += (sender, e) =>
            {
                if (CurrentCell != _containerCell)
                {
                    EndContainerEdit();
                }
            };
            // Mono's grid takes the wheel over the editing control, also where it has nothing to scroll.
            Scroll += (sender, e) =>
            {
                if (_containerCell != null && (_containerCell.RowIndex < 0 || GetCellDisplayRectangle(_containerCell.ColumnIndex, _containerCell.RowIndex, false).Location != _containerHost.Location))
                {
                    EndContainerEdit();
                }
            };
            CellFormatting += FormatAsRendered;
        }

        private UltraControlContainerEditor ContainerEditor(DataGridViewCell cell) =>
            (CellAt(cell.RowIndex, cell.ColumnIndex).EditorComponent ?? Wrap(cell.OwningColumn).EditorComponent) as UltraControlContainerEditor;

        /// <summary>True when the cell is edited through its container editor: its editing control now lies over the cell.</summary>
        private bool BeginContainerEdit(DataGridViewCell cell)
        {
            UltraControlContainerEditor editor = cell == null || cell.RowIndex < 0 || cell.ReadOnly ? null : ContainerEditor(cell);
            Control control = editor?.EditingControl;
            if (control == null || cell == _containerCell)
            {
                return control != null;
            }
            EndContainerEdit();
            CurrentCell = cell;
            if (CurrentCell != cell)
            {
                return true;
            }
            _containerCell = cell;
            _containerEditor = editor;
            SetProperty(control, editor.EditingControlPropertyName, cell.Value);
            Rectangle bounds = GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
            _containerHost.Bounds = new Rectangle(bounds.Location, new Size(bounds.Width, Math.Max(bounds.Height, control.MinimumSize.Height)));
            _containerHost.Controls.Add(control);
            // An editing control that would scroll its content in the cell's height gets the height of its content.
            _containerHost.Height = Math.Max(_containerHost.Height, control.DisplayRectangle.Height);
            _containerHost.Visible = true;
            _containerHost.BringToFront();
            _containerHost.SelectNextControl(null, true, true, true, false);
            return true;
        }

        /// <summary>Takes the editing control's value into the cell, where its row is still shown, and hides the control.</summary>
        private void EndContainerEdit()
        {
            DataGridViewCell cell = _containerCell;
            if (cell == null)
            {
                return;
            }
            _containerCell = null;
            Control control = _containerEditor.EditingControl;
            _containerHost.Visible = false;
            _containerHost.Controls.Remove(control);
            PropertyDescriptor property = Property(control, _containerEditor.EditingControlPropertyName);
            if (property != null && cell.DataGridView == this && cell.RowIndex >= 0)
            {
                cell.Value = property.GetValue(control);
                InvalidateCell(cell);
            }
        }

        /// <summary>A cell with a rendering control shows what that control shows for the cell's value: the text and colours of
        /// its first visible control that holds no others (this stand-in does not draw the control).</summary>
        private void FormatAsRendered(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraControlContainerEditor editor = e.RowIndex < 0 || e.ColumnIndex < 0 || e.Value == null ? null : ContainerEditor(base.Rows[e.RowIndex].Cells[e.ColumnIndex]);
            if (editor?.RenderingControl == null)
            {
                return;
            }
            SetProperty(editor.RenderingControl, editor.RenderingControlPropertyName, e.Value);
            // The column is as wide as the rendering control needs for the values it showed, so is the editing control over a cell.
            Columns[e.ColumnIndex].Width = Math.Max(Columns[e.ColumnIndex].Width, editor.RenderingControl.MinimumSize.Width);
            Control shown = Shown(editor.RenderingControl);
            e.Value = shown?.Text ?? string.Empty;
            e.FormattingApplied = true;
            if (shown != null && !editor.ApplyOwnerAppearanceToRenderingControl)
            {
                e.CellStyle.ForeColor = shown.ForeColor;
                e.CellStyle.BackColor = shown.BackColor;
            }
        }

        private static Control Shown(Control control) => control.Controls.Count == 0 ? control
            : control.Controls.Cast<Control>().Where(x => x.Visible).OrderBy(x => x.TabIndex).Select(Shown).FirstOrDefault();

        private static PropertyDescriptor Property(Control control, string name) => TypeDescriptor.GetProperties(control).Find(name ?? string.Empty, false);

        private static void SetProperty(Control control, string name, object value) => Property(control, name)?.SetValue(control, value);
    }

    public partial class UltraGridColumn
    {
        private Component _editorComponent;

        internal UltraGrid Grid => _grid;

        public Component EditorComponent
        {
            get => _editorComponent;
            set
            {
                _editorComponent = value;
                if (value is UltraControlContainerEditor)
                {
                    _grid.UseContainerEditors();
                }
            }
        }
    }
}

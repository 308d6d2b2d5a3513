// Stand-in for the Infragistics grid's showing of a cell whose editor is a numeric editor with an input mask (the cell's
// EditorComponent, where its column uses the editor's mask settings): the value in the mask's form, with its decimals.
using System;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        private bool _maskedNumbersHooked;

        /// <summary>Sets the grid up for numeric editors when a cell is first given one.</summary>
        internal void UseNumericEditors()
        {
            if (!_maskedNumbersHooked)
            {
                _maskedNumbersHooked = true;
                CellFormatting += FormatMaskedNumber;
            }
        }

        private void FormatMaskedNumber(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !e.FormattingApplied && e.Value is IFormattable && Wrap(Columns[e.ColumnIndex]).UseEditorMaskSettings
                && CellAt(e.RowIndex, e.ColumnIndex).EditorComponent is UltraNumericEditor editor && !string.IsNullOrEmpty(editor.MaskInput))
            {
                e.Value = Convert.ToDouble(e.Value, CultureInfo.CurrentCulture).ToString("F" + editor.DecimalPlaces, CultureInfo.CurrentCulture);
                e.FormattingApplied = true;
            }
        }
    }
}

/*
 * Adds and removes whole rows or columns of a TableLayoutPanel and lists the controls in one row
 * or column. Append keeps RowCount or ColumnCount equal to the number of styles and returns the
 * new index. Remove drops the style, disposes the controls in that row or column, and shifts the
 * controls after it back by one cell. The count is updated only after the shift.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library
{
  public static class TableLayoutPanelExtensions
  {

    #region Public Methods

    public static int AppendRow(this TableLayoutPanel tableLayoutPanel, SizeType sizeType)
    {
      // The row count is taken from the style count, so this assumes the two already match. For
      // example, with 3 styles the new one makes 4 and index 3 is returned.
      tableLayoutPanel.RowStyles.Add(new RowStyle(sizeType));
      tableLayoutPanel.RowCount = tableLayoutPanel.RowStyles.Count;
      return tableLayoutPanel.RowCount - 1;
    }

    public static void RemoveRow(this TableLayoutPanel tableLayoutPanel, int rowIndex)
    {
      // RowCount is not lowered until after the loop, so MoveControlsToRow still scans down to the
      // old last row. For example, removing row 1 of 3 moves the controls in row 2 up to row 1,
      // and then RowCount becomes 2.
      tableLayoutPanel.RowStyles.RemoveAt(rowIndex);

      for (var i = 0; i < tableLayoutPanel.ColumnCount; i++)
      {
        RemoveControl(tableLayoutPanel, i, rowIndex);
        MoveControlsToRow(tableLayoutPanel, i, rowIndex);
      }

      tableLayoutPanel.RowCount = tableLayoutPanel.RowStyles.Count;
    }

    public static IList<Control> GetControlsInRow(this TableLayoutPanel tableLayoutPanel, int rowIndex)
    {
      // Scans the row column by column, left to right, and skips empty cells. A row with no
      // controls gives an empty list.
      var controls = new List<Control>();
      for (var i = 0; i < tableLayoutPanel.ColumnCount; i++)
      {
        var c = tableLayoutPanel.GetControlFromPosition(i, rowIndex);
        if (c != null)
        {
          controls.Add(c);
        }
      }
      return controls;
    }

    public static int AppendColumn(this TableLayoutPanel tableLayoutPanel, SizeType sizeType)
    {
      tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(sizeType));
      tableLayoutPanel.ColumnCount = tableLayoutPanel.ColumnStyles.Count;
      return tableLayoutPanel.ColumnCount - 1;
    }

    public static void RemoveColumn(this TableLayoutPanel tableLayoutPanel, int columnIndex)
    {
      // This mirrors RemoveRow. ColumnCount stays at its old value during the loop, so the last
      // column is still shifted left.
      tableLayoutPanel.ColumnStyles.RemoveAt(columnIndex);

      for (var i = 0; i < tableLayoutPanel.RowCount; i++)
      {
        RemoveControl(tableLayoutPanel, columnIndex, i);
        MoveControlsToColumn(tableLayoutPanel, columnIndex, i);
      }

      tableLayoutPanel.ColumnCount = tableLayoutPanel.ColumnStyles.Count;
    }

    public static IList<Control> GetControlsInColumn(this TableLayoutPanel tableLayoutPanel, int columnIndex)
    {
      var controls = new List<Control>();
      for (var i = 0; i < tableLayoutPanel.RowCount; i++)
      {
        var c = tableLayoutPanel.GetControlFromPosition(columnIndex, i);
        if (c != null)
        {
          controls.Add(c);
        }
      }
      return controls;
    }

    #endregion Public Methods


    #region Private Methods

    private static void RemoveControl(TableLayoutPanel tableLayoutPanel, int columnIndex, int rowIndex)
    {
      var c = tableLayoutPanel.GetControlFromPosition(columnIndex, rowIndex);
      if (c != null)
      {
        // The control is disposed as well as removed, so a caller must not reuse a control taken
        // from a removed row or column.
        tableLayoutPanel.Controls.Remove(c);
        c.Dispose();
      }
    }

    private static void MoveControlsToRow(TableLayoutPanel tableLayoutPanel, int columnIndex, int rowIndex)
    {
      // Going top to bottom, each control below rowIndex is re-added one row higher, at i - 1,
      // which fills the gap left by the removed control.
      for (var i = rowIndex + 1; i < tableLayoutPanel.RowCount; i++)
      {
        var control = tableLayoutPanel.GetControlFromPosition(columnIndex, i);
        if (control != null)
        {
          tableLayoutPanel.Controls.Add(control, columnIndex, i - 1);
        }
      }
    }

    private static void MoveControlsToColumn(TableLayoutPanel tableLayoutPanel, int columnIndex, int rowIndex)
    {
      // Going left to right, each control right of columnIndex is re-added one column to the left,
      // at i - 1.
      for (var i = columnIndex + 1; i < tableLayoutPanel.ColumnCount; i++)
      {
        var control = tableLayoutPanel.GetControlFromPosition(i, rowIndex);
        if (control != null)
        {
          tableLayoutPanel.Controls.Add(control, i - 1, rowIndex);
        }
      }
    }

    #endregion Private Methods

  }
}

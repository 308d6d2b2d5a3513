/*
 * A grid of 16-pixel integer cells that the user selects with mouse and keyboard, then cuts,
 * copies, pastes, clears, or flood-fills. Each cell keeps a committed Selected flag and a pending
 * SelectedAfterCommit override; drags and shift-ranges write only the override, and the next
 * mouse-down folds it into Selected. IsAnySelected combines the two, and every edit, draw, and
 * block test reads it. Edits made through SubmitSelected and paste raise SubmitValues; SetValues
 * only repaints. Derived controls supply cell colours and tooltip text through the two virtual
 * hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;

namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    [ToolboxItem(false)]
    public partial class ValueGridBaseUserControl : UserControl
    {
        /// <summary>
        /// Cell size in pixels; mouse hit-testing, drawing and invalidation all share these two
        /// constants.
        /// </summary>
        private const int CellWidth = 16;
        private const int CellHeight = 16;

        private readonly Pen PBorder = Pens.Gray;
        private readonly Font GridFont;
        private readonly Brush BSelected;
        private readonly Brush BSelectedText;

        /// <summary>
        /// Indexed [column, row], the opposite order from the arrays passed to GetValues and
        /// SetValues.
        /// </summary>
        private readonly ValueGridCell[,] Cells;

        /// <summary>
        /// True only between a mouse-down and the next mouse-up, arrow key or submit; MouseMove
        /// extends the drag only while it is set.
        /// </summary>
        private bool MouseIsDown = false;
        /// <summary>
        /// Whether the current drag or shift-range selects or deselects; a ctrl-click on a selected
        /// cell sets it to false.
        /// </summary>
        private bool bMakeSelected = true;
        /// <summary>
        /// Anchor corner for shift-click, drag and shift-arrow ranges.
        /// </summary>
        private Point PtStart;
        private Point PtEnd;
        /// <summary>
        /// Last cell the tooltip text was built for, so the text is rebuilt only when the mouse
        /// enters a new cell.
        /// </summary>
        private Point PtToolTip;
        /// <summary>
        /// Keyboard cursor cell, outlined when ShowActiveBorder is true.
        /// </summary>
        private Point PtActive;

        /// <summary>
        /// Default grid: 24 columns by 9 rows, with column labels starting at 1.
        /// </summary>
        public ValueGridBaseUserControl()
            : this(24, 9, 1)
        {
        }

        public ValueGridBaseUserControl(int width, int height) : this(width, height, 0)
        {
        }

        public ValueGridBaseUserControl(int width, int height, int startNumber)
        {
            InitializeComponent();

            // GridSize must be set before CreateCells runs, because CreateCells sizes the array
            // from it.
            GridSize = new Size(width, height);
            StartNumber = startNumber;

            GridFont = new Font(Font.FontFamily, 7);
            BSelected = new SolidBrush(SystemColors.Highlight);
            BSelectedText = new SolidBrush(SystemColors.HighlightText);
            PBorder = new Pen(SystemColors.Control, 1);
            Cells = CreateCells();
        }

        public Size GridSize { get; private set; }
        public int StartNumber { get; private set; }
        public bool ReadOnly { get; set; }

        private bool showActiveBorder;
        public bool ShowActiveBorder
        {
            get { return showActiveBorder; }
            // Only the active cell's rectangle is invalidated, so the border appears or disappears
            // without repainting the whole grid.
            set
            {
                showActiveBorder = value;
                RefreshCell(PtActive.X, PtActive.Y);
            }
        }

        /// <summary>
        /// Returning Color.Empty leaves an unselected cell unfilled; a selected cell is always
        /// drawn with the highlight brush, whatever this returns.
        /// </summary>
        public virtual Color GetCellColor(int x, int y, int value)
        {
            return Color.Empty;
        }

        /// <summary>
        /// An empty result makes the tooltip show the raw cell value instead.
        /// </summary>
        public virtual string GetToolTipValue(int value)
        {
            return string.Empty;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Modifier bits are masked off, so Shift or Ctrl with an arrow also reaches KeyDown
            // instead of moving focus to another control.
            switch (keyData & ~(Keys.Shift | Keys.Control | Keys.Alt))
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Writes value into every cell whose IsAnySelected is true, pending drag cells included,
        /// and clears all selection in the same pass.
        /// </summary>
        public void SubmitSelected(int value)
        {
            // Ends any drag in progress, so a later MouseMove cannot reselect the cells just
            // cleared.
            MouseIsDown = false;

            // The cell writes happen between Start and Commit of one UndoRedoManager scope.
            using (UndoRedoManager.Instance.Start(ValueGridUserControlBaseResources.TimeSchedule))
            {
                foreach (ValueGridCell cell in Cells)
                {
                    if (cell.IsAnySelected)
                        cell.Value = value;
                    cell.Deselect();
                }
                UndoRedoManager.Instance.Commit();
            }
            InvokeSubmitValues();
            Invalidate();
        }

        /// <summary>
        /// Returns rows first: the array is [Height, Width]. With the default 9x24 grid, values[2,
        /// 5] is column 5 of row 2.
        /// </summary>
        public int[,] GetValues()
        {
            int[,] values = new int[GridSize.Height, GridSize.Width];

            for (int y = 0; y < GridSize.Height; y++)
            {
                for (int x = 0; x < GridSize.Width; x++)
                {
                    values[y, x] = Cells[x, y].Value;
                }
            }

            return values;
        }

        /// <summary>
        /// Expects a [Height, Width] array at least as large as the grid. It repaints but does not
        /// raise SubmitValues.
        /// </summary>
        public void SetValues(int[,] values)
        {
            for (int y = 0; y < GridSize.Height; y++)
            {
                for (int x = 0; x < GridSize.Width; x++)
                {
                    Cells[x, y].Value = values[y, x];
                }
            }
            Invalidate();
        }

        public void Cut()
        {
            CopySelectionToClipboard(true);
        }

        public void Copy()
        {
            CopySelectionToClipboard(false);
        }

        public void Paste()
        {
            PasteSelectionFromClipboard();
        }

        /// <summary>
        /// Maps a pixel to a cell by integer division, clamped into the grid. For example, (40, 20)
        /// gives (2, 1), and a point left of the control gives column 0.
        /// </summary>
        private Point PointToCellLocation(Point p)
        {
            int x = (int)Math.Floor(p.X / (double)CellWidth);
            int y = (int)Math.Floor(p.Y / (double)CellHeight);
            return Normalise(new Point(x, y));
        }

        private Point Normalise(Point point)
        {
            if (point.X < 0)
                point.X = 0;
            if (point.Y < 0)
                point.Y = 0;
            if (point.X > GridSize.Width - 1)
                point.X = GridSize.Width - 1;
            if (point.Y > GridSize.Height - 1)
                point.Y = GridSize.Height - 1;
            return point;
        }

        /// <summary>
        /// Builds hover text from the row's OperatingDay name and an hour range taken from the
        /// column. For example, column 7 gives "7:00 - 8:00", followed by the tooltip value or raw
        /// number in parentheses.
        /// </summary>
        private void SetToolTip(int x, int y)
        {
            // Row y selects the y-th OperatingDay value, so that enum needs at least as many
            // values as there are rows.
            Array oValues = Enum.GetValues(typeof(OperatingDay));
            int value = Cells[x, y].Value;
            string toolTipValue = GetToolTipValue(value);
            string toolTipText = toolTipValue.Length > 0 ? toolTipValue : value.ToString();
            toolTipText = String.Format("{0} {1}:00 - {2}:00 {3}", (oValues.GetValue(y)).ConvertLocalizedEnum(),
                                        x, x + 1, toolTipText.Length > 0 ? " (" + toolTipText + ")" : "");

            // Hiding the tooltip first makes the new text appear instead of being held back by the
            // current tooltip.
            ttMain.Hide(this);
            ttMain.SetToolTip(this, toolTipText);
        }

        private ValueGridCell[,] CreateCells()
        {
            ValueGridCell[,] cells = new ValueGridCell[GridSize.Width, GridSize.Height];

            for (int x = 0; x < GridSize.Width; x++)
            {
                for (int y = 0; y < GridSize.Height; y++)
                {
                    cells[x, y] = new ValueGridCell();
                }
            }

            return cells;
        }

        /// <summary>
        /// Folds every pending drag state into Selected and resets the override to NoChange.
        /// </summary>
        private void CommitDragSelected()
        {
            for (int x = 0; x < GridSize.Width; x++)
            {
                for (int y = 0; y < GridSize.Height; y++)
                {
                    Cells[x, y].CommitDragSelected();
                }
            }
        }

        private void DeselectAll()
        {
            foreach (ValueGridCell cell in Cells)
            {
                cell.Deselect();
            }
            Invalidate();
        }

        /// <summary>
        /// Clears pending overrides, so the select-all is already committed and a later
        /// CommitDragSelected does not change it.
        /// </summary>
        private void SelectAll()
        {
            foreach (ValueGridCell cell in Cells)
            {
                cell.Selected = true;
                cell.SelectedAfterCommit = SelectAfterMouseUp.NoChange;
            }
            Invalidate();
        }

        /// <summary>
        /// Marks the rectangle spanned by two corners as pending selected or unselected, in either
        /// order. For example, (5, 2) and (3, 4) give x 3 to 5 and y 2 to 4. Every other cell is
        /// reset to NoChange, so when a drag shrinks, the cells it leaves fall back to their
        /// committed state.
        /// </summary>
        private void SelectRange(Point cellFrom, Point cellTo, bool selected)
        {
            int x1 = Math.Min(cellFrom.X, cellTo.X);
            int y1 = Math.Min(cellFrom.Y, cellTo.Y);
            int width = Math.Abs(cellFrom.X - cellTo.X) + 1;
            int height = Math.Abs(cellFrom.Y - cellTo.Y) + 1;
            Rectangle selectedRange = new Rectangle(x1, y1, width, height);

            for (int x = 0; x < GridSize.Width; x++)
            {
                for (int y = 0; y < GridSize.Height; y++)
                {
                    Cells[x, y].SelectedAfterCommit =
                        selectedRange.Contains(x, y)
                            ? selected ? SelectAfterMouseUp.Selected : SelectAfterMouseUp.NotSelected
                            : SelectAfterMouseUp.NoChange;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Draws only the inner grid lines, from index 1 up to Width-1 and Height-1; the outer edge
        /// has no line.
        /// </summary>
        private void DrawLines(Graphics g)
        {
            for (int x = 1; x < GridSize.Width; x++)
            {
                g.DrawLine(PBorder, x * CellWidth, 0, x * CellWidth, GridSize.Height * CellHeight);
            }
            for (int y = 1; y < GridSize.Height; y++)
            {
                g.DrawLine(PBorder, 0, y * CellHeight, GridSize.Width * CellWidth, y * CellHeight);
            }
        }

        private void DrawCells(Graphics g)
        {
            for (int x = 0; x < GridSize.Width; x++)
            {
                for (int y = 0; y < GridSize.Height; y++)
                {
                    DrawCell(g, x, y);
                }
            }
        }

        /// <summary>
        /// Draws one cell: a background fill, then its column number, which is x + StartNumber.
        /// </summary>
        private void DrawCell(Graphics g, int x, int y)
        {
            ValueGridCell cell = Cells[x, y];
            int number = x + StartNumber;
            // Shifts one-digit labels further right so they look centred. For example, label 5 at
            // x = 4 is drawn at 4*16+4 = 68 pixels.
            int xAdjustToCenter = number < 10 ? 4 : 1;
            Rectangle cellBoundaries = GetCellBoundaries(x, y);

            bool isSelected = cell.IsAnySelected;
            Color cellColor = GetCellColor(x, y, cell.Value);

            if (isSelected)
                g.FillRectangle(BSelected, cellBoundaries);
            else if (cellColor != Color.Empty)
                g.FillRectangle(new SolidBrush(cellColor), cellBoundaries);

            Brush brush = cell.IsAnySelected ? BSelectedText : Brushes.Black;
            g.DrawString(number.ToString(), GridFont, brush, x * CellWidth + xAdjustToCenter, y * CellHeight + 1);
        }

        private void DrawActiveCell(Graphics g)
        {
            if (!ShowActiveBorder)
                return;

            Rectangle boundaries = GetCellBoundaries(PtActive.X, PtActive.Y);
            g.DrawRectangle(Pens.Black, boundaries);
        }

        private void RefreshCell(int x, int y)
        {
            RefreshCell(x, y, false);
        }

        /// <summary>
        /// With innerCoords, the rectangle is shrunk by one pixel on the left and top, except in
        /// the first column or row.
        /// </summary>
        private void RefreshCell(int x, int y, bool innerCoords)
        {
            Invalidate(GetCellBoundaries(x, y, innerCoords));
        }

        /// <summary>
        /// Copies the selected block to the clipboard as an int[,] in [column, row] order under the
        /// format name "int[,]". A cut then zeroes the block through SubmitSelected.
        /// </summary>
        private void CopySelectionToClipboard(bool cutValues)
        {
            Rectangle selection;
            if (SelectionIsBlock(out selection))
            {
                int[,] intArray = new int[selection.Width, selection.Height];
                // The loops visit column by column, top to bottom, so the first cell found inside
                // the block is its top-left corner. xPos and yPos fix that corner as the origin of
                // the copied array.
                int xPos = -1;
                int yPos = -1;
                for (int x = 0; x < GridSize.Width; x++)
                {
                    for (int y = 0; y < GridSize.Height; y++)
                    {
                        ValueGridCell cell = Cells[x, y];
                        if (selection.Contains(x, y))
                        {
                            if (xPos == -1)
                            {
                                xPos = x;
                                yPos = y;
                            }
                            intArray[x - xPos, y - yPos] = cell.Value;
                        }
                    }
                }
                Clipboard.SetData("int[,]", intArray);
                if (cutValues)
                {
                    // Zeroes the cells, clears the selection and raises SubmitValues.
                    SubmitSelected(0);
                }
            }
            else
            {
                // Copy and cut are refused unless the selection is one filled rectangle.
                MessageBox.Show("Dit commando is alleen mogelijk met een enkel rechthoekig blok.");
            }
        }

        /// <summary>
        /// Pastes an int[,] from the clipboard into the selected block and repeats it when the
        /// block is larger. For example, a 2x1 copy [a, b] pasted into a 5x1 selection gives a, b,
        /// a, b, a.
        /// </summary>
        private void PasteSelectionFromClipboard()
        {
            Rectangle selection;
            if (SelectionIsBlock(out selection))
            {
                int previous = 0;
                int xPos = -1;
                int yPos = -1;
                object pasteData = Clipboard.GetData("int[,]");
                // An empty clipboard gives null, which the check below turns into a no-op.
                int[,] pasteInts = (int[,])pasteData;
                if (pasteInts != null && pasteInts.Rank == 2 && pasteInts.GetLowerBound(0) == 0 && pasteInts.GetLowerBound(1) == 0)
                {
                    int pasteWidth = pasteInts.GetUpperBound(0) + 1;
                    int pasteHeight = pasteInts.GetUpperBound(1) + 1;
                    // SelectionIsBlock returns X = -1 when nothing is selected; this check skips
                    // the paste in that case.
                    if (selection.X > -1 && selection.Y > -1)
                    {
                        // If a single cell is selected, the paste takes the clipboard's full size
                        // with that cell as the top-left corner. Any part beyond the grid is
                        // dropped, because the loops cover only grid cells.
                        if (selection.Width == 1 && selection.Height == 1)
                        {
                            selection = new Rectangle(selection.Left, selection.Top, pasteWidth, pasteHeight);
                        }
                        for (int x = 0; x < GridSize.Width; x++)
                        {
                            for (int y = 0; y < GridSize.Height; y++)
                            {
                                // xPos and yPos count the column and row within the block. The
                                // first cell found sets both to 0, through one branch or the other
                                // depending on whether the block starts in column 0. Each new
                                // column adds 1 to xPos and resets yPos to 0.
                                if (selection.Contains(x, y))
                                {
                                    if (previous != x)
                                    {
                                        previous = x;
                                        yPos = 0;
                                        xPos++;
                                    }
                                    if (yPos == -1)
                                    {
                                        xPos = 0;
                                        yPos = 0;
                                        previous = x;
                                    }
                                    // The modulo makes the clipboard block tile when the selection
                                    // is larger than the data.
                                    Cells[x, y].Value = pasteInts[xPos % pasteWidth, yPos % pasteHeight];
                                    yPos++;
                                }
                            }
                        }

                        DeselectAll();

                        InvokeSubmitValues();
                    }
                }
            }
            else
            {
                MessageBox.Show("Dit commando is alleen mogelijk met een enkel rechthoekig blok.");
            }
        }

        /// <summary>
        /// Returns true when the selected cells form exactly one filled rectangle, and gives that
        /// rectangle back in Selection.
        /// </summary>
        private bool SelectionIsBlock(out Rectangle Selection)
        {
            int xLow = -1;
            int xHigh = -1;
            int yLow = -1;
            int yHigh = -1;

            // First pass: the bounding box of every cell whose IsAnySelected is true.
            for (int x = 0; x < GridSize.Width; x++)
            {
                for (int y = 0; y < GridSize.Height; y++)
                {
                    ValueGridCell cell = Cells[x, y];
                    if (cell.IsAnySelected)
                    {
                        if (xLow == -1 || xLow > x)
                            xLow = x;
                        if (xHigh < x)
                            xHigh = x;
                        if (yLow == -1 || yLow > y)
                            yLow = y;
                        if (yHigh < y)
                            yHigh = y;
                    }
                }
            }
            // With nothing selected, all bounds stay -1, giving Rectangle(-1, -1, 1, 1). It
            // contains no cell, so the second pass finds no mismatch and returns true.
            Selection = new Rectangle(xLow, yLow, xHigh - xLow + 1, yHigh - yLow + 1);

            // Second pass: the selection is a block only if every cell matches its place inside or
            // outside the box. One hole or one stray cell returns false.
            for (int x = 0; x < GridSize.Width; x++)
            {
                for (int y = 0; y < GridSize.Height; y++)
                {
                    ValueGridCell cell = Cells[x, y];
                    if (cell.IsAnySelected != Selection.Contains(x, y))
                        return false;
                }
            }
            return true;

        }

        private static Rectangle GetCellBoundaries(int x, int y)
        {
            return GetCellBoundaries(x, y, false);
        }

        private static Rectangle GetCellBoundaries(int x, int y, bool innerCoords)
        {
            int intersectX = innerCoords && x > 0 ? 1 : 0;
            int intersectY = innerCoords && y > 0 ? 1 : 0;
            return new Rectangle(x * CellWidth + intersectX, y * CellHeight + intersectY, CellWidth - intersectX,
                                 CellHeight - intersectY);
        }

        public event EventHandler SubmitValues;

        /// <summary>
        /// The handler is copied to a local first, so a handler removed between the null check and
        /// the call cannot cause a null call.
        /// </summary>
        private void InvokeSubmitValues()
        {
            EventHandler eh = SubmitValues;
            if (eh != null)
                eh(this, EventArgs.Empty);
        }

        /// <summary>
        /// Starts a click, ctrl-click, shift-click or drag selection; a double-click flood-fills
        /// instead.
        /// </summary>
        private void ValueGridBaseUserControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (ReadOnly)
                return;

            // Turns the previous drag's pending state into real selection, so a ctrl or shift
            // click builds on it instead of losing it.
            CommitDragSelected();

            Point p = PointToCellLocation(e.Location);
            ValueGridCell cell = Cells[p.X, p.Y];

            if (e.Clicks > 1)
            {
                FillGrid(p);
                return;
            }

            MouseIsDown = true;

            bool ctrlKey = (ModifierKeys & Keys.Control) == Keys.Control;
            bool shiftKey = (ModifierKeys & Keys.Shift) == Keys.Shift;
            // Shift keeps the old anchor, so the range runs from the earlier click to this one.
            if (!shiftKey)
                PtStart = p;

            // Without Ctrl, only a left click clears the selection. A right click keeps it, so the
            // context menu acts on what is already selected.
            if (!ctrlKey)
            {
                if (e.Button == MouseButtons.Left)
                    DeselectAll();
                bMakeSelected = true;
            }
            else
            {
                // Ctrl toggles relative to the clicked cell: a ctrl-click on a selected cell makes
                // this click and its drag deselect.
                bMakeSelected = !cell.Selected;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (!shiftKey)
                {
                    cell.Selected = bMakeSelected;
                    RefreshCell(p.X, p.Y);
                }
                else
                {
                    SelectRange(PtStart, p, bMakeSelected);
                }
            }
            // A mouse click moves the keyboard cursor but hides its border until the next key
            // press.
            PtActive = p;
            ShowActiveBorder = false;
        }

        private void ValueGridBaseUserControl_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = PointToCellLocation(e.Location);
            if (PtToolTip != p)
            {
                PtToolTip = p;
                SetToolTip(PtToolTip.X, PtToolTip.Y);
            }
            // The selection is extended only while the left button is held after a mouse-down on
            // this control.
            if (!MouseIsDown || e.Button != MouseButtons.Left)
                return;

            PtEnd = p;
            SelectRange(PtStart, PtEnd, bMakeSelected);
        }

        private void ValueGridBaseUserControl_MouseUp(object sender, MouseEventArgs e)
        {
            MouseIsDown = false;
        }

        /// <summary>
        /// Moves the keyboard cursor with the arrows, wrapping at the edges, and handles Space,
        /// Escape and Delete.
        /// </summary>
        private void ValueGridBaseUserControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (ReadOnly)
            {
                return;
            }

            List<Keys> arrowKeys = new List<Keys> { Keys.Down, Keys.Up, Keys.Left, Keys.Right };
            if (arrowKeys.Contains(e.KeyCode))
            {
                MouseIsDown = false;
            }

            // If the active cell is (-1, -1), the first arrow press only places it at (0, 0)
            // without moving it further.
            if (arrowKeys.Contains(e.KeyCode) && PtActive.X == -1 && PtActive.Y == -1)
            {
                PtActive = new Point(0,0); 
            }
            else
            {
                // Holding Ctrl moves the cursor 3 cells at a time.
                int jumpSize = (e.KeyData & Keys.Control) == Keys.Control ? 3 : 1;

                switch (e.KeyCode)
                {
                    case Keys.Return:
                        break;
                    // Pressing Shift on its own makes the next shift-arrow range select, even
                    // after a ctrl-click set deselect mode.
                    case Keys.ShiftKey:
                        bMakeSelected = true;
                        break;
                    case Keys.Down:
                        PtActive.Y += jumpSize;
                        // Wraps past the bottom back to the top. For example, with 9 rows,
                        // Ctrl+Down from row 7 reaches 10, which wraps to 1.
                        while (PtActive.Y > GridSize.Height - 1)
                        {
                            PtActive.Y -= GridSize.Height;
                        }
                        break;
                    case Keys.Up:
                        PtActive.Y -= jumpSize;
                        while (PtActive.Y < 0)
                        {
                            PtActive.Y += GridSize.Height;
                        }
                        break;
                    case Keys.Left:
                        PtActive.X -= jumpSize;
                        while (PtActive.X < 0)
                        {
                            PtActive.X += GridSize.Width;
                        }
                        break;
                    case Keys.Right:
                        PtActive.X += jumpSize;
                        while (PtActive.X > GridSize.Width - 1)
                        {
                            PtActive.X -= GridSize.Width;
                        }
                        break;
                    case Keys.Space:
                        // Space flood-fills from the keyboard cursor and returns before the border
                        // and arrow handling below.
                        FillGrid(PtActive);
                        return;
                    case Keys.Escape:
                        DeselectAll();
                        return;
                    case Keys.Delete:
                        SubmitSelected(0);
                        break;
                }
            }
            
            // Set after the move, so the border is drawn at the new cursor cell.
            ShowActiveBorder = true;
            if (arrowKeys.Contains(e.KeyCode))
            {
                if ((e.KeyData & Keys.Shift) == Keys.Shift)
                {
                    // Shift extends a pending range from the anchor to the cursor, as a mouse drag
                    // does.
                    SelectRange(PtStart, PtActive, bMakeSelected);
                }
                else
                {
                    // A plain arrow key moves the anchor and leaves just the cursor cell selected.
                    // DeselectAll has already invalidated the whole control, so the new Selected
                    // flag shows on the next paint.
                    PtStart = PtActive;
                    DeselectAll();
                    Cells[PtActive.X, PtActive.Y].Selected = bMakeSelected;
                }
            }
        }

        private void ValueGridBaseUserControl_Paint(object sender, PaintEventArgs e)
        {
            // Cells are drawn first, then grid lines over their fills, then the active border on
            // top.
            Graphics g = e.Graphics;
            DrawCells(g);
            DrawLines(g);
            DrawActiveCell(g);
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ReadOnly)
                return;
            Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ReadOnly)
                return;
            Paste();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ReadOnly)
                return;
            // SubmitSelected already clears the selection; the DeselectAll after it adds a second
            // full repaint.
            SubmitSelected(0);
            DeselectAll();
        }

        /// <summary>
        /// The start cell's Selected flag is cleared first, because the recursive fill treats
        /// selected cells as already visited and would otherwise stop at once.
        /// </summary>
        private void FillGrid(Point point)
        {
            var c = Cells[point.X, point.Y];
            c.Selected = false;

            FillGrid(point.X, point.Y, c.Value);
        }

        /// <summary>
        /// Recursive four-way flood fill: it selects every cell connected to (x, y) that holds
        /// targetValue. Cells already selected count as visited, so they also block the fill.
        /// Recursion can go as deep as the number of cells, which is 216 for the default grid.
        /// </summary>
        private void FillGrid(int x, int y, int targetValue)
        {
            // Boundary Fail
            if (x < 0 || x >= GridSize.Width || y < 0 || y >= GridSize.Height)
                return; //we're out of bounds and do nothing

            // Make sure we're filling the right colour
            if (Cells[x, y].Value != targetValue)
                return;

            // Avoid infinite loop
            if (Cells[x, y].Selected)
                return;

            // Color the pixel with the fill color
            var oldSelected = Cells[x, y].Selected;
            Cells[x, y].Selected = true;

            // oldSelected is always false here, because the guard above returns for selected
            // cells, so the visited cell is always repainted.
            if (!oldSelected)
                RefreshCell(x, y);

            // Keep recursively filling again, and again...
            FillGrid(x, y - 1, targetValue);
            FillGrid(x - 1, y, targetValue);
            FillGrid(x, y + 1, targetValue);
            FillGrid(x + 1, y, targetValue);
        }
    }

    /// <summary>
    /// Selection and value state for one grid cell. SelectedAfterCommit is a pending override that
    /// sits over Selected until CommitDragSelected folds it in.
    /// </summary>
    internal class ValueGridCell
    {
        public bool Selected { get; set; }
        public SelectAfterMouseUp SelectedAfterCommit { get; set; }
        public int Value { get; set; }

        /// <summary>
        /// The selection state to show and edit: the pending override when one is set, otherwise
        /// the committed flag.
        /// </summary>
        public bool IsAnySelected
        {
            get
            {
                switch (SelectedAfterCommit)
                {
                    case SelectAfterMouseUp.Selected:
                        return true;
                    case SelectAfterMouseUp.NotSelected:
                        return false;
                    default:
                        return Selected;
                }
            }
        }

        /// <summary>
        /// A NoChange override leaves Selected as it is; afterwards the override is always
        /// NoChange.
        /// </summary>
        public void CommitDragSelected()
        {
            switch (SelectedAfterCommit)
            {
                case SelectAfterMouseUp.Selected:
                    Selected = true;
                    break;
                case SelectAfterMouseUp.NotSelected:
                    Selected = false;
                    break;
            }
            SelectedAfterCommit = SelectAfterMouseUp.NoChange;
        }

        /// <summary>
        /// Clears both the committed flag and any pending override, so IsAnySelected becomes false.
        /// </summary>
        public void Deselect()
        {
            Selected = false;
            SelectedAfterCommit = SelectAfterMouseUp.NoChange;
        }
    }
}

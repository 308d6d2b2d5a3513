/*
 * Lays out a MaxY-by-MaxX grid of ValueGridCellUserControl children and handles selecting, editing
 * and clipboard work on their integer values. Each cell has two selection layers: Selected, and a
 * pending SelectedAfterMouseUp state. Drags, Shift+click and Shift+arrow write the pending state,
 * and SelectHoursWithSelectedAfterMouseUp later folds it into Selected; the next mouse press does
 * this first. On a press this control takes mouse capture, so drag moves arrive in its own
 * MouseMove, where a screen-space rectangle picks cells. Key presses arrive through each cell's
 * KeyDown and move ptActive, which UpdateActive then focuses. SubmitSelected writes one value to
 * the selection inside an undo operation and raises SubmitValues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;

namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    [ToolboxItem(false)]
    public class ValueGridUserControlBase : UserControl
    {
        /// <summary>
        /// One ToolTip instance shared by every cell.
        /// </summary>
        private readonly ToolTip tt = new ToolTip();
        /// <summary>
        /// Whether clicks, ranges and fills select (true) or deselect (false). A Ctrl+click sets it
        /// to the opposite of the clicked cell's state, so a Ctrl-drag that starts on a selected
        /// cell clears the cells it covers.
        /// </summary>
        private bool bMakeSelected = true;
        /// <summary>
        /// Backing delegate for SubmitValues. It is raised from SubmitSelected and on the Return
        /// key.
        /// </summary>
        private EventHandler submitValuesHandlers;
        /// <summary>
        /// Cells indexed [row, column], that is [y, x], sized MaxY by MaxX.
        /// </summary>
        protected readonly ValueGridCellUserControl[,] arrCell;
        /// <summary>
        /// Active cell as column X and row Y, compared with each cell's CellLocation. (-1, -1)
        /// means there is none yet; the first arrow key then lands on (0, 0).
        /// </summary>
        private Point ptActive = new Point( -1, -1 );
        /// <summary>
        /// Drag end in screen coordinates. The press comes from a cell and the moves from this
        /// control, so both ends need a common space.
        /// </summary>
        private Point PtEnd = new Point( -1, -1 );
        /// <summary>
        /// Drag start in screen coordinates. It is kept while Shift is held, so a Shift-drag reuses
        /// the previous start.
        /// </summary>
        private Point PtStart = new Point( -1, -1 );
        /// <summary>
        /// True from a cell press until the drag ends. It is cleared by losing capture, by an arrow
        /// key, by SubmitSelected or by committing pending selections.
        /// </summary>
        private bool bMouseIsDown = false;
        /// <summary>
        /// Anchor cell for Shift+click and Shift+arrow range selection. It stays null until a cell
        /// has been clicked or reached with an arrow key; without it, Shift starts a new anchor.
        /// </summary>
        private ValueGridCellUserControl hLastClicked;
        private bool readOnly = false;
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem selectAllToolStripMenuItem;

        public event EventHandler SubmitValues
        {
            add { submitValuesHandlers += value; }
            remove { submitValuesHandlers -= value; }
        }

        /// <summary>
        /// If true, the grid cannot be changed by mouse or keyboard input.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                if (readOnly == value)
                    return;
                readOnly = value;

                // when going readonly, start as if nothing was selected.
                if (readOnly)
                    DeselectAll();
            }
        }

        protected int MaxX { get; set; }

        protected int MaxY { get; set; }

        /// <summary>
        /// Copies values into and out of the cells. Arrays are indexed [y, x] and must cover at
        /// least MaxY by MaxX.
        /// </summary>
        private int[,] Values
        {
            set
            {
                bool selectionChanged = false;

                for ( int y = 0; y < MaxY; y++ )
                {
                    for ( int x = 0; x < MaxX; x++ )
                    {
                        // The short-circuit only skips further comparisons after the first
                        // difference; every cell is still assigned on the next line.
                        selectionChanged = selectionChanged
                                           || arrCell[y, x].Value != value[y, x];
                        arrCell[y, x].Value = value[y, x];
                    }
                }

                // Any changed value clears the selection; writing identical values leaves the
                // selection as it was.
                if ( selectionChanged )
                    DeselectAll();
            }

            get
            {
                // Each get builds a fresh array, so callers can modify the result without touching
                // the cells.
                var result = new int[MaxY,MaxX];

                for ( int y = 0; y < MaxY; y++ )
                {
                    for ( int x = 0; x < MaxX; x++ )
                    {
                        result[y, x] = arrCell[y, x].Value;
                    }
                }

                return result;
            }
        }

        public int StartValue { get; set; }

        protected ValueGridUserControlBase( int maxX, int maxY )
            : this(maxX, maxY, 0)
        {
        }

        protected ValueGridUserControlBase(int maxX, int maxY, int startValue)
        {
            // Designer setup runs first. MaxX, MaxY and StartValue must be set before
            // InitializeCells, because it sizes its loops by them and copies StartValue into every
            // cell.
            InitializeComponent();
            MaxX = maxX;
            MaxY = maxY;
            StartValue = startValue;

            arrCell = new ValueGridCellUserControl[MaxY,MaxX];

            InitializeCells();
        }

        private void InitializeCells()
        {
            for ( int y = 0; y < MaxY; y++ )
            {
                for ( int x = 0; x < MaxX; x++ )
                {
                    // One-based name: y = 2, x = 4 gives uCell3_5.
                    string strCellName = string.Format( "uCell{0}_{1}", y + 1, x + 1 );

                    var ct = new ValueGridCellUserControl( x, y )
                                 {
                                     Name = strCellName,
                                     Size = new Size( 16, 16 ),
                                     TabIndex = y*arrCell.Length + x,
                                     ToolTip = tt,
                                     TabStop = false,
                                     _DoubleBuffered = true,
                                     StartValue = StartValue
                                 };
                    // Cells are 16 by 16 and placed edge to edge, so cell x = 4, y = 2 sits at
                    // (64, 32).
                    ct.Location = new Point( ct.Width*x, ct.Height*y );
                    // Every cell routes its mouse presses and key presses to this control's
                    // handlers.
                    ct.MouseDown += uHourcell_MouseDown;
                    ct.KeyDown += u_KeyDown;
                    arrCell[y, x] = ct;

                    Controls.Add( ct );
                }
            }
        }

        public int[,] GetValues()
        {
            return Values;
        }

        public void SetValues( int[,] value )
        {
            Values = value;
        }

        /// <summary>
        /// Clears both Selected and any pending state, as SelectAll does when setting them.
        /// </summary>
        public void DeselectAll()
        {
            foreach ( var cell in arrCell )
            {
                cell.Selected = false;
                cell.SelectedAfterMouseUp = SelectAfterMouseUp.NoChange;
            }
        }

        public void SelectAll()
        {
            foreach ( var cell in arrCell )
            {
                cell.Selected = true;
                cell.SelectedAfterMouseUp = SelectAfterMouseUp.NoChange;
            }
        }

        /// <summary>
        /// Marks the rectangle spanned by two cells, using their X and Y, as pending selected or
        /// pending deselected, and resets the pending state of every other cell. Shift+click and
        /// Shift+arrow use this. Selected itself stays untouched until the pending state is
        /// committed.
        /// </summary>
        private void SelectRange( ValueGridCellUserControl cellFrom, ValueGridCellUserControl cellTill, bool selected )
        {
            int minY = Math.Min( cellFrom.Y, cellTill.Y );
            int maxY = Math.Max( cellFrom.Y, cellTill.Y );

            int minX = Math.Min( cellFrom.X, cellTill.X );
            int maxX = Math.Max( cellFrom.X, cellTill.X );

            foreach ( ValueGridCellUserControl cell in arrCell )
            {
                if (cell.Y >= minY && cell.Y <= maxY
                    && cell.X >= minX && cell.X <= maxX)
                    cell.SelectedAfterMouseUp = ( selected ? SelectAfterMouseUp.Selected : SelectAfterMouseUp.NotSelected );
                else
                    cell.SelectedAfterMouseUp = SelectAfterMouseUp.NoChange;
            }
        }

        /// <summary>
        /// Drag version: builds a rectangle from two screen points. It marks every cell whose
        /// screen rectangle, widened one pixel up and left, intersects it, and resets the pending
        /// state of the rest. The cell under the end point becomes ptActive, though it is only
        /// focused on the next UpdateActive.
        /// </summary>
        private void SelectRange( Point pStart, Point pEnd, bool selected )
        {
            int x = pStart.X < pEnd.X ? pStart.X : pEnd.X;
            int y = pStart.Y < pEnd.Y ? pStart.Y : pEnd.Y;
            int w = Math.Abs( pStart.X - pEnd.X );
            int h = Math.Abs( pStart.Y - pEnd.Y );
            var rSelect = new Rectangle( x, y, w, h );

            foreach ( var cell in arrCell )
            {
                Point loc = cell.PointToScreen( Point.Empty );
                var rectCell = new Rectangle( loc.X - 1, loc.Y - 1, cell.Width + 1, cell.Height + 1 );

                if (rSelect.IntersectsWith(rectCell))
                    cell.SelectedAfterMouseUp = ( selected ? SelectAfterMouseUp.Selected : SelectAfterMouseUp.NotSelected );
                else
                    cell.SelectedAfterMouseUp = SelectAfterMouseUp.NoChange;

                if (rectCell.Contains( pEnd ))
                    ptActive = cell.CellLocation;
            }
        }

        /// <summary>
        /// A cell counts as selected if Selected or pending Selected. The method takes the bounding
        /// box of those cells and returns true when exactly the cells inside it are selected. For
        /// cells (2,1), (3,1), (2,2) and (3,2) the box is (2,1,2,2) and the result is true; with
        /// (3,2) unselected it is false. With nothing selected the box is (-1,-1,1,1), no cell lies
        /// in it, and the result is true, which is why the paste checks for a non-negative
        /// position.
        /// </summary>
        private bool SelectionIsBlock(out Rectangle Selection)
        {
            int minX = -1, maxX = -1, minY = -1, maxY = -1;
            foreach (ValueGridCellUserControl cell in arrCell)
            {
                if (cell.Selected || cell.SelectedAfterMouseUp == SelectAfterMouseUp.Selected)
                {
                    if (minX == -1 || minX > cell.CellLocation.X)
                        minX = cell.CellLocation.X;
                    if (maxX < cell.CellLocation.X)
                        maxX = cell.CellLocation.X;
                    if (minY == -1 || minY > cell.CellLocation.Y)
                        minY = cell.CellLocation.Y;
                    if (maxY < cell.CellLocation.Y)
                        maxY = cell.CellLocation.Y;
                }
            }

            Selection = new Rectangle(minX, minY, maxX - minX + 1, maxY - minY + 1);

            bool result = true;
            foreach (ValueGridCellUserControl cell in arrCell)
            {
                bool selected = cell.Selected || cell.SelectedAfterMouseUp == SelectAfterMouseUp.Selected;
                if (selected != Selection.Contains(cell.CellLocation))
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Ends any drag, writes value into each cell whose IsSelected() holds, and clears every
        /// cell's selection and pending state. It commits the undo operation before the using block
        /// disposes it, and notifies listeners only after that.
        /// </summary>
        public void SubmitSelected( int value )
        {
            bMouseIsDown = false;

            using (IDisposable operation = UndoRedoManager.Instance.Start(ValueGridUserControlBaseResources.TimeSchedule))
            {
                foreach (ValueGridCellUserControl cell in arrCell)
                {
                    if (cell.IsSelected())
                        cell.Value = value;
                    cell.Selected = false;
                    cell.SelectedAfterMouseUp = SelectAfterMouseUp.NoChange;
                }

                UndoRedoManager.Instance.Commit();
            }

            // Notify parent control
            if (submitValuesHandlers != null)
                submitValuesHandlers(this, EventArgs.Empty);
        }

        /* Copy/Paste/Cut/Delete functionality
         * 
         * The copy and cut operations implemented here only work when a solid rectangular area of cells
         * have been selected.
         * 
         * The paste function expects the clipboard to contain a two-dimensional integer value, e.g. of
         * the same dimensions as the current selection region (both for options Copy and Cut).
         */

        public void Copy()
        {
            CopySelectionToClipboard(false);
        }

        public void Cut()
        {
            CopySelectionToClipboard(true);
        }

        public void Paste()
        {
            PasteSelectionFromClipboard();
        }

        private void CopySelectionToClipboard(bool cutValues)
        {
            Rectangle selection;
            if (SelectionIsBlock(out selection))
            {
                // The clipboard array is indexed [column, row], the transpose of GetValues, and
                // sized by the block.
                var clipboard = new int[selection.Width, selection.Height];

                // The origin comes from the first contained cell in row-major order, which is the
                // block's top-left, so offsets start at (0, 0).
                int x0 = -1;
                int y0 = -1;
                foreach (ValueGridCellUserControl cell in arrCell)
                {
                    if (!selection.Contains(cell.CellLocation))
                        continue;

                    if (x0 == -1)
                    {
                        x0 = cell.CellLocation.X;
                        y0 = cell.CellLocation.Y;
                    }
                    clipboard[cell.CellLocation.X - x0, cell.CellLocation.Y - y0] = cell.Value;

                    // Cut sets each copied cell to 0.
                    if (cutValues)
                        cell.Value = 0;
                }

                // Stored under the custom format name "int[,]", which the paste reads back.
                Clipboard.SetData("int[,]", clipboard);
            }
            else
            {
                MessageBox.Show( ValueGridUserControlBaseResources.ThisCommandIsOnlyPossibleWithASingleRectangularBlock );
            }
        }

        /// <summary>
        /// Fills the selected block from the clipboard array, repeating it when the block is
        /// larger. Example: a 2-wide, 3-high clipboard pasted into a 4-wide block writes its
        /// columns 0, 1, 0, 1. A single selected cell grows to the clipboard's size; cells of that
        /// rectangle outside the grid are never visited.
        /// </summary>
        private void PasteSelectionFromClipboard()
        {
            Rectangle selection;
            if (SelectionIsBlock(out selection))
            {
                int yprev = 0;
                int cellXoffset = -1;
                int cellYoffset = -1;

                // GetData returns null when the clipboard holds nothing in this format, and the
                // paste then does nothing.
                var clipboard = (int[,])Clipboard.GetData("int[,]");
                if (clipboard != null)
                {
                    if (clipboard.Rank == 2 && clipboard.GetLowerBound(0) == 0 && clipboard.GetLowerBound(1) == 0)
                    {
                        int lengthX = clipboard.GetUpperBound(0) + 1;
                        int lengthY = clipboard.GetUpperBound(1) + 1;
                        if (selection.X > -1 // if selection contains cell positions
                            && selection.Y > -1)
                        {
                            if (selection.Width == 1 && selection.Height == 1)
                                // if selection is a single cell, paste to full clipboard size
                            {
                                selection = new Rectangle(selection.Left, selection.Top, lengthX, lengthY);
                            }
                            // Cells arrive in row-major order, y outer and x inner, so cellXoffset
                            // counts columns within a row and cellYoffset counts rows.
                            foreach (ValueGridCellUserControl cell in arrCell)
                            {
                                if (!selection.Contains(cell.CellLocation))
                                    continue;

                                // reset offset when new row starts.
                                if (yprev != cell.CellLocation.Y)
                                {
                                    // For a block that starts below row 0 this also runs on the
                                    // first cell and moves cellYoffset from -1 to 0. For a block
                                    // on row 0 the branch below does the setup instead.
                                    yprev = cell.CellLocation.Y;
                                    cellXoffset = 0;
                                    cellYoffset++;
                                }
                                // upon first use, also initialize x and y offsets
                                if (cellXoffset == -1)
                                {
                                    cellXoffset = 0;
                                    cellYoffset = 0;
                                    yprev = cell.CellLocation.Y;
                                }

                                // The modulo tiles the clipboard over a larger block.
                                cell.Value = clipboard[cellXoffset%lengthX, cellYoffset%lengthY];

                                cellXoffset++;
                            }

                            DeselectAll();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show( ValueGridUserControlBaseResources.ThisCommandIsOnlyPossibleWithASingleRectangularBlock );
            }
        }

        /// <summary>
        /// Sets selected and pending-selected cells to 0, then clears the selection.
        /// </summary>
        private void DeleteCells()
        {
            foreach ( ValueGridCellUserControl cell in arrCell )
            {
                if (cell.Selected || cell.SelectedAfterMouseUp == SelectAfterMouseUp.Selected)
                    cell.Value = 0;
            }

            DeselectAll();
        }

        /// <summary>
        /// Overridable hooks: the base returns Color.Empty here and an empty tooltip text below.
        /// </summary>
        public virtual Color GetCellColor( int x, int y, int value )
        {
            return Color.Empty;
        }

        public virtual string GetToolTipValue( int value )
        {
            return "";
        }

        /// <summary>
        /// Handles keys pressed on the focused cell, which arrives as sender.
        /// </summary>
        private void u_KeyDown( object sender, KeyEventArgs e )
        {
            if (ReadOnly)
                return;

            var ct = (ValueGridCellUserControl)sender;

            var validKeys = new List<Keys>() { Keys.Down, Keys.Up, Keys.Left, Keys.Right };

            if (validKeys.Contains(e.KeyCode))
                bMouseIsDown = false;

            // With no active cell yet, the first arrow key only places it at (0, 0) without
            // moving.
            if ( validKeys.Contains(e.KeyCode)
                 && ptActive.X == -1 && ptActive.Y == -1 )
            {
                ptActive = new Point( 0, 0 );
            }
            else
            {
                // Holding Ctrl moves three cells; otherwise the move is one cell.
                int offset = ( e.KeyData & Keys.Control ) == Keys.Control ? 3 : 1;

                switch ( e.KeyCode )
                {
                    case Keys.ShiftKey:

                        bMakeSelected = true;

                        break;

                    case Keys.Down:

                        // Moves wrap around the grid. With MaxY 12, Ctrl+Down from row 10 reaches
                        // 13 and wraps to row 1.
                        ptActive.Y += offset;
                        while ( ptActive.Y > MaxY - 1 )
                            ptActive.Y -= MaxY;

                        break;

                    case Keys.Up:

                        ptActive.Y -= offset;
                        while ( ptActive.Y < 0 )
                            ptActive.Y += MaxY;

                        break;

                    case Keys.Left:

                        ptActive.X -= offset;
                        while ( ptActive.X < 0 )
                            ptActive.X += MaxX;

                        break;

                    case Keys.Right:

                        ptActive.X += offset;
                        while ( ptActive.X > MaxX - 1 )
                            ptActive.X -= MaxX;

                        break;

                    case Keys.Space:

                        // Selects the connected same-value area from the focused cell, then
                        // returns before the active cell is updated.
                        FillGrid( ct );

                        return;

                    case Keys.Escape:

                        DeselectAll();

                        return;

                    // Raises SubmitValues without changing any value.
                    case Keys.Return:

                        // Notify parent control
                        if ( submitValuesHandlers != null )
                            submitValuesHandlers( this, EventArgs.Empty );

                        break;

                    case Keys.Delete:
                        DeleteCells();
                        break;
                }
            }

            // Runs for every key that did not return above. It focuses the cell at ptActive with
            // its border shown, and returns null only while ptActive is (-1, -1), which can happen
            // only for non-arrow keys.
            ValueGridCellUserControl c = UpdateActive( true );

            if ( validKeys.Contains(e.KeyCode) )
            {
                // Shift+arrow extends a pending range from the anchor. A plain arrow makes the new
                // cell the anchor and the only selected cell.
                if ( ( e.KeyData & Keys.Shift ) == Keys.Shift && hLastClicked != null )
                    SelectRange( hLastClicked, c, bMakeSelected );
                else
                {
                    hLastClicked = c;

                    DeselectAll();

                    c.Selected = bMakeSelected;
                }
            }
        }

        private void uHourcell_MouseDown( object sender, MouseEventArgs e )
        {
            if (ReadOnly)
                return;

            // Finish SelectedAfterMouseUp for all cells before adding new selections.
            SelectHoursWithSelectedAfterMouseUp();

            // A double-click toggles the clicked cell and flood fills from it, skipping the rest
            // of the press handling.
            if (e.Clicks > 1)
            {
                var c = (ValueGridCellUserControl)sender;
                FillGrid(c, true);
                return;
            }
            var ct = (ValueGridCellUserControl) sender;

            // Need this to prevent possible exclusive mouse capture in child control
            ct.Capture = false; 
            // Taking capture here makes later mouse moves raise this control's own MouseMove,
            // which does the drag selection.
            Capture = true;
            bMouseIsDown = true;
            bool ctrlIsHeld = ( Control.ModifierKeys & Keys.Control ) == Keys.Control;
            bool shiftIsHeld = ( Control.ModifierKeys & Keys.Shift ) == Keys.Shift;
            // Stored in screen coordinates so it can be compared with PtEnd, which is measured
            // from this control.
            if (!shiftIsHeld)
                PtStart = ( (Control)sender ).PointToScreen( new Point( e.X, e.Y ) );

            // Without Ctrl, a left press clears the selection; a right press keeps it, so the
            // context menu commands act on it.
            if ( !ctrlIsHeld )
            {
                if ( e.Button == MouseButtons.Left )
                    DeselectAll();

                bMakeSelected = true;
            }
                // Ctrl is Held
            else
                bMakeSelected = !ct.Selected;

            // Only the left button changes selection. With Shift and an anchor, the range from the
            // anchor is marked pending.
            if ( e.Button == MouseButtons.Left )
            {
                if ( !shiftIsHeld || hLastClicked == null )
                    ct.Selected = bMakeSelected;
                else
                    SelectRange( hLastClicked, ct, bMakeSelected );
            }

            // The anchor moves on every press without Shift, right presses included.
            if ( !shiftIsHeld || hLastClicked == null )
                hLastClicked = ct;

            // UpdateActive without a border focuses the clicked cell, so later keys go to it.
            ptActive = ct.CellLocation;

            UpdateActive();
        }

        /// <summary>
        /// Losing capture ends any drag.
        /// </summary>
        private void UctrlOccupancyInputGrid_MouseCaptureChanged( object sender, EventArgs e )
        {
            bMouseIsDown = false;
        }

        private void UctrlOccupancyInputGrid_MouseMove( object sender, MouseEventArgs e )
        {
            // Only left-button drags that began with a press on a cell are tracked.
            if ( !bMouseIsDown || ( e.Button != MouseButtons.Left ) )
                return;

            // sender is this control, so the point is converted to screen coordinates to match
            // PtStart.
            PtEnd = ( (Control)sender ).PointToScreen( new Point( e.X, e.Y ) );

            SelectRange( PtStart, PtEnd, bMakeSelected );
        }

        /// <summary>
        /// Drops pending changes without applying them.
        /// </summary>
        public void ResetAfterMouseUp()
        {
            foreach ( var cell in arrCell )
                cell.SelectedAfterMouseUp = SelectAfterMouseUp.NoChange;
        }

        /// <summary>
        /// Clears Selected but keeps pending states, unlike DeselectAll.
        /// </summary>
        public void DeselectAllHours()
        {
            foreach (var cell in arrCell)
                cell.Selected = false;
        }

        /// <summary>
        /// Commits pending states: Selected and NotSelected overwrite Selected, while NoChange
        /// leaves it as it is.
        /// </summary>
        public void SelectHoursWithSelectedAfterMouseUp()
        {
            bMouseIsDown = false;

            foreach ( var cell in arrCell )
            {
                if ( cell.SelectedAfterMouseUp != SelectAfterMouseUp.NoChange )
                {
                    cell.Selected = ( cell.SelectedAfterMouseUp == SelectAfterMouseUp.Selected );
                    cell.SelectedAfterMouseUp = SelectAfterMouseUp.NoChange;
                }
            }
        }

        /// <summary>
        /// Flood fills from start point across adjacent cells that have the same value as the start cell
        /// </summary>       
        private void FillGrid(ValueGridCellUserControl cell)
        {
            FillGrid(cell, false);
        }

        /// <summary>
        /// reverseCurrent toggles the start cell's selection before filling. The fill target is the
        /// start cell's value.
        /// </summary>
        private void FillGrid(ValueGridCellUserControl cell, bool reverseCurrent)
        {
            if (reverseCurrent)
                arrCell[cell.Y, cell.X].Selected = !arrCell[cell.Y, cell.X].Selected;

            FillGrid(cell.Y, cell.X, arrCell[cell.Y, cell.X].Value);
        }

        /// <summary>
        /// Four-neighbour recursive fill. Marking a cell selected before recursing stops later
        /// visits to it. The active cell is exempt, so a fill can start from it while it is
        /// selected.
        /// </summary>
        private void FillGrid(int y, int x, int targetValue)
        {
            if (y < 0 || y >= MaxY)
                return;
            if (x < 0 || x >= MaxX)
                return;

            if (arrCell[y, x].Value != targetValue)
                return;

            // stop filling at cells that are already selected, except the active cell
            if (arrCell[y, x].Selected && arrCell[y, x].CellLocation != ptActive)
                return;

            arrCell[y, x].Selected = true;

            FillGrid(y, x-1, targetValue);
            FillGrid(y-1, x, targetValue);
            FillGrid(y, x+1, targetValue);
            FillGrid(y+1, x, targetValue);
        }

        private void UpdateActive()
        {
            UpdateActive(false);
        }

        /// <summary>
        /// Sets Active only on the cell at ptActive and shows its border when asked. It focuses
        /// that cell so the next key press reaches u_KeyDown through it.
        /// </summary>
        private ValueGridCellUserControl UpdateActive(bool ShowActiveBorder)
        {
            ValueGridCellUserControl target = null;
            foreach ( var cell in arrCell )
            {
                cell.Active = ( cell.CellLocation == ptActive );

                if ( cell.CellLocation == ptActive )
                {
                    cell.ShowActiveBorder = ShowActiveBorder;
                    target = cell;              

                    cell.Focus();
                }
            }
            return target;
        }

        /// <summary>
        /// Cut, Paste and Delete are ignored while read-only; Copy and Select All still run.
        /// </summary>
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
            DeleteCells();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the context menu with Ctrl+X, Ctrl+C, Ctrl+V, Delete and Ctrl+A shortcuts, and
        /// wires this control's capture-change and mouse-move handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem1,
            this.selectAllToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(165, 120);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.cutToolStripMenuItem.Text = "Cu&t";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.pasteToolStripMenuItem.Text = "&Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(161, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.selectAllToolStripMenuItem.Text = "Select &All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // ValueGridUserControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "ValueGridUserControlBase";
            this.Size = new System.Drawing.Size(562, 150);
            this.MouseCaptureChanged += new System.EventHandler(this.UctrlOccupancyInputGrid_MouseCaptureChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UctrlOccupancyInputGrid_MouseMove);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

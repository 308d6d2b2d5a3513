/*
 * One cell of an hour-by-day value grid: a control with a docked label that shows an hour number.
 * The cell gets its color and tooltip text from its parent grid, and passes cut, copy and paste on
 * to it. Whether it looks selected comes from the stored Selected flag, overridden by the pending
 * SelectedAfterMouseUp state. Selection setters repaint the background only when that combined
 * result changes. Mouse events on the label are raised again on the cell itself, so handlers
 * attached to the cell also see clicks that land on the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    [ToolboxItem(false)]
    public partial class ValueGridCellUserControl : Control
    {


        protected Color backColorUnselected = SystemColors.Window;

        /// <summary>
        /// Set only through X, so the label text and background stay in step with it.
        /// </summary>
        private int x;

        /// <summary>
        /// The black active border is drawn only when ShowActiveBorder is also true.
        /// </summary>
        private bool active;
	    private bool showActiveBorder;
        /// <summary>
        /// Set this property to select or unselect cell after mouse up event
        /// </summary>
        private SelectAfterMouseUp _SelectedAfterMouseUp = SelectAfterMouseUp.NoChange;

	    // The cell below is on a weekend
	    private bool isWeekend;

        /// <summary>
        /// Hidden cells are not displayed and not clickable because it has no content
        /// </summary>
	    private bool hidden = false;

	    /// <summary>
	    /// Offset added to X for the label text.
	    /// </summary>
	    private int startValue = 0;

        /// <summary>
        /// Casts Parent, so it returns null for a cell not yet added to a grid, and throws
        /// InvalidCastException if the parent is of another type; every caller here checks for null
        /// first.
        /// </summary>
        public ValueGridUserControlBase Grid
        {
            get
            {
                if (this.Parent == null)
                    return null;
                else
                    return (ValueGridUserControlBase)this.Parent;
            }
        }


        public ValueGridCellUserControl(int x, int y)
        {
            // Must run before X is set, because the X setter writes to lblHour. At this point the
            // cell has no parent, so UpdateBG falls back to SystemColors.Window.
            InitializeComponent();
            this.X = x;
            this.Y = y;
        }

        public int X 
        { 
            get { return x; } 
            private set { x = value; UpdateLabel(); UpdateBG(); }
        }

        public int Y { get; private set; }

        /// <summary>
        /// The label shows StartValue + X + 1; for example, StartValue 6 and X 2 display "9".
        /// </summary>
        public int StartValue
        {
            get { return startValue; }
            set { 
                if (this.startValue != value) {
                    this.startValue = value;
                    UpdateLabel();
                }
            }
        }

        public virtual Color BackColorUnselected
        {
            get { return backColorUnselected; }
            set { backColorUnselected = value;
		    }
        }

        public Point CellLocation
        {
            get
            {
                return new Point(this.X, this.Y);
            }
        }

        private int _value;

        public int Value
        {
            get { return _value; }
            set
            {
                // alleen actie als wat anders is
                if (_value != value)
                {
                    _value = value;
                    UpdateBG();
                }
                // Runs even when the value is unchanged, so a change in the grid's tooltip text is
                // picked up. ToolTip must be assigned before Value is set, since SetToolTip calls
                // it directly.
                SetToolTip();
            }
        }

        public bool _DoubleBuffered
        {
            get { return this.DoubleBuffered; }
            set { this.DoubleBuffered = value; }
        }

        private void SetToolTip()
        {
            string tipValue = Grid != null ? Grid.GetToolTipValue(this.Value) : "";
            // The grid's text wins when it is non-empty; otherwise the number is used, and
            // Value.ToString() is never empty, so the parenthesized part always appears.
            string str = tipValue.Length > 0 ? tipValue : Value.ToString();
            Array arrOperatingDays = Enum.GetValues(typeof(OperatingDay));
            // Y indexes the OperatingDay enum values, so it must stay below that enum's member
            // count. With X = 8 and Value 5 (and no grid text), this reads "<day> 8:00 - 9:00
            // (5)", with two spaces before the parenthesis.
            str = string.Format("{0} {1}:00 - {2}:00 {3}", ControlsHelper.ConvertLocalizedEnum(arrOperatingDays.GetValue(this.Y)), X, X + 1, str.Length > 0? " (" + str + ")": "");
            this.ToolTip.SetToolTip(lblHour, str);
        }

        private bool _Selected = false;

        [DefaultValue(false)]
        public bool Selected
        {

            get { return _Selected; }
            set {
                if (_Selected == value)
                    return;
                // Compares the effective selection before and after, because a pending
                // SelectedAfterMouseUp can mask the change; in that case no repaint is needed.
                bool shouldBeSelectedBefore = this.IsSelected();
                _Selected = value;
                if (shouldBeSelectedBefore != this.IsSelected())
                    UpdateBG();
            }
        }

        public ToolTip ToolTip { get; set; }

        /// <summary>
        /// Temporarily overrides Selected: for example, Selected false with a pending Selected
        /// shows the cell highlighted until this is reset to NoChange.
        /// </summary>
        [DefaultValue(SelectAfterMouseUp.NoChange)]
        public SelectAfterMouseUp SelectedAfterMouseUp
        {
            get { return _SelectedAfterMouseUp; }
            set
            {
                bool shouldBeSelectedBefore = this.IsSelected();
                _SelectedAfterMouseUp = value;
                if (shouldBeSelectedBefore != this.IsSelected())
                    UpdateBG();
            }
        }
        
        // active Nuo time cell
        public bool Active
        {
            get { return active; }
            set
            { 
                if (value != active)
                {
                    active = value;
                    this.Invalidate();
                }
		    }
        }
        public bool ShowActiveBorder
        {
            get { return this.showActiveBorder; }
            set
            {
                if (value != this.showActiveBorder)
                {
                    this.showActiveBorder = value;
                    this.Invalidate();
                }
            }
        }

        // The cell below is on a weekend.
        public bool IsWeekend
        {
            get { return isWeekend; }
            set {
            if (value == isWeekend) {
                return;
            }
            this.isWeekend = value;
		    this.Invalidate();
		    }
        }

    /**
     * Hidden cells are somewhat ugly. When you just don't show hidden cells, the mouse events and tooltips
     * get a bit screwed up. After some testing, it seemed easier to just make these cells grey and do
     * not react to mouse events, as well as not showing a text.
     *
     * This is the easiest way to get many time ranges in one view, with a different start time and end time.
     */
        public bool Hidden
        {
            get { return hidden; }
            // Only hides the label and repaints. The background color is not recomputed here;
            // UpdateBG ignores selection for hidden cells when it next runs.
            set {
            if (value == hidden) {
                return;
            }
            this.hidden = value;
            if (hidden) {
                lblHour.Visible = false;
            } else {
                lblHour.Visible = true;
            }
    		this.Invalidate();
    	    }
        }


        /// <summary>
        /// Without a parent grid these clipboard calls do nothing.
        /// </summary>
        public void Cut()
        {
            if (this.Grid != null)
                this.Grid.Cut();
        }

        public void Copy()
        {
            if (this.Grid != null)
                this.Grid.Copy();
        }

        public void Paste()
        {
            if (this.Grid != null)
                this.Grid.Paste();
        }

        private void UpdateLabel()
        {
            lblHour.Text = (this.StartValue + X + 1).ToString();
        }

        /// <summary>
        /// NoChange falls back to the stored Selected flag.
        /// </summary>
        public bool IsSelected()
        {
            bool selected = _Selected;
            if (_SelectedAfterMouseUp == SelectAfterMouseUp.Selected)
                selected = true;
            if (_SelectedAfterMouseUp == SelectAfterMouseUp.NotSelected)
                selected = false;
            return selected;
        }

        private void UpdateBG()
        {
            // The grid's color for this position and value is the base. Selection replaces it with
            // the highlight colors, except on hidden cells.
            Color c = Grid !=  null ? Grid.GetCellColor(this.X, this.Y, this.Value) : SystemColors.Window;
	        Color col = SystemColors.ControlText;
	        if (!this.Hidden && this.IsSelected()) {
		        c = SystemColors.Highlight;
		        col = SystemColors.HighlightText;
	        }
	        this.BackColor = c;
	        if (lblHour.Visible) {
		        lblHour.ForeColor = col;
            }
        }


        #region events

        private void lblHour_MouseDown(object sender, MouseEventArgs e)
        {
            // Releases the label's implicit mouse capture, so later mouse events go to whichever
            // control is under the cursor rather than staying with this label.
            lblHour.Capture = false;
            this.OnMouseDown(e);
        }

        private void lblHour_MouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        private void lblHour_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        private void UctrlSelectionHour_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the label's enabled state matching the cell's, then recomputes the colors.
            lblHour.Enabled = this.Enabled;
            UpdateBG();
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Hidden cells show only the background drawn by the base class: no borders and no
            // separators.
            if (this.Hidden)
                return;

            Pen p = new Pen(SystemColors.Control, 1f);
            Pen pBlack = new Pen(Color.Black, 1f);

            // This cell is on a weekend
            if (this.IsWeekend)
            {
                // The weekend frame is inset by one pixel, so it does not overlap the separators
                // or the active border drawn at the edges.
                e.Graphics.DrawRectangle(pBlack, 1, 1, this.Width - 3, this.Height - 3);
            }

            // The first column gets no left separator; every other column does. The bottom line is
            // drawn for every row.
            if (X > 0)
                //create a vertical line with a width of 1
                e.Graphics.DrawLine(p, 0, 0, 0, this.Height - 1);

            //create a horizontal line at the bottom of the control
            e.Graphics.DrawLine(p, 0, this.Height - 1, this.Width - 1, this.Height - 1);

            if (this.Active && ShowActiveBorder)
                e.Graphics.DrawRectangle(pBlack, 0, 0, this.Width - 1, this.Height - 1);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Modifier bits are stripped so that Shift, Ctrl or Alt combined with an arrow is also
            // treated as input. Returning true sends the arrow to the control's key events instead
            // of being used to move focus.
            Keys key = keyData & ~(Keys.Shift | Keys.Control | Keys.Alt);
            if ((key == Keys.Left) || (key == Keys.Right) || (key == Keys.Up) || (key == Keys.Down))
            {
                return true;
            }

            return base.IsInputKey(keyData);
        }

    }



}

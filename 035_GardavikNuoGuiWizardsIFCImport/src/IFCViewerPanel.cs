/*
 * WinForms panel that hosts a presenter's render window and turns mouse input into the presenter's
 * down, move, up and wheel calls. Each button has two modes. Drag mode starts once a held button
 * moves more than 5 pixels from where it went down. Click mode starts after a click if the
 * presenter reports dragging through SetMouseDragging. While click mode is on, moves are forwarded
 * with the remembered buttons so the presenter sees a held button, and the next click of that
 * button ends it with an up event. Resizes and paints go straight to the presenter, and the render
 * window is destroyed with the handle or when the presenter is cleared.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Gardavik.NuoGui.Wizards.IFCImport
{
    /// <summary>
    /// A panel to display IFC geometry
    /// </summary>
    public class IFCViewerPanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Guards OnResize against being re-entered while the presenter resizes.
        /// </summary>
        private bool _isResizing;
        /// <summary>
        /// Union of the buttons now in drag or click mode, sent as Button in the move and up events
        /// built in OnMouseMove.
        /// </summary>
        private MouseButtons _clickedButtons = MouseButtons.None;

        private bool _rmbDragModus;
        private bool _mmbDragModus;
        private bool _lmbDragModus;

        private bool _rmbClickModus;
        private bool _mmbClickModus;
        private bool _lmbClickModus;

        /// <summary>
        /// Set on every mouse down; OnMouseMove measures the 5-pixel drag threshold from it.
        /// </summary>
        private Point MouseDownPos
        {
            get;
            set;
        }

        /// <summary>
        /// Works like a toggle: a button already in drag mode is switched off whatever value is,
        /// otherwise it takes value. Returns the resulting mode. None clears all three modes and
        /// the button set and returns false. Any other value, including combinations such as
        /// Left|Right, changes nothing and returns false.
        /// </summary>
        private bool SetDragModus(bool value, MouseButtons button)
        {
            switch (button)
            {
                case MouseButtons.Left:
                    if (_lmbDragModus)
                    {
                        _lmbDragModus = false;
                        _clickedButtons &= ~MouseButtons.Left;
                    }
                    else if (_lmbDragModus != value)
                    {
                        _lmbDragModus = value;
                        // The button joins _clickedButtons only when its mode actually turns on.
                        _clickedButtons |= button;
                    }
                    return _lmbDragModus;

                case MouseButtons.Right:
                    if (_rmbDragModus)
                    {
                        _rmbDragModus = false;
                        _clickedButtons &= ~MouseButtons.Right;
                    }
                    else if (_rmbDragModus != value)
                    {
                        _rmbDragModus = value;
                        _clickedButtons |= button;
                    }
                    return _rmbDragModus;

                case MouseButtons.Middle:
                    if (_mmbDragModus)
                    {
                        _mmbDragModus = false;
                        _clickedButtons &= ~MouseButtons.Middle;
                    }
                    else if (_mmbDragModus != value)
                    {
                        _mmbDragModus = value;
                        _clickedButtons |= button;
                    }
                    return _mmbDragModus;

                case MouseButtons.None:
                    _lmbDragModus = false;
                    _mmbDragModus = false;
                    _rmbDragModus = false;
                    _clickedButtons = MouseButtons.None;
                    break;
            }
            return false;
        }

        /// <summary>
        /// Any value other than exactly Left, Right or Middle, including button combinations, reads
        /// as false.
        /// </summary>
        private bool GetDragModus(MouseButtons button)
        {
            switch (button)
            {
                case MouseButtons.Left:
                    return _lmbDragModus;
                case MouseButtons.Right:
                    return _rmbDragModus;
                case MouseButtons.Middle:
                    return _mmbDragModus;
                default:
                    return false;
            }
        }

        private bool GetClickModus(MouseButtons button)
        {
            switch (button)
            {
                case MouseButtons.Left:
                    return _lmbClickModus;
                case MouseButtons.Right:
                    return _rmbClickModus;
                case MouseButtons.Middle:
                    return _mmbClickModus;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Same toggle rules as SetDragModus, but for click mode. Both modes share _clickedButtons,
        /// so switching either one off removes the button from the set.
        /// </summary>
        private bool SetClickModus(bool value, MouseButtons button)
        {
            switch (button)
            {
                case MouseButtons.Left:
                    if (_lmbClickModus)
                    {
                        _lmbClickModus = false;
                        _clickedButtons &= ~MouseButtons.Left;
                    }
                    else if (_lmbClickModus != value)
                    {
                        _lmbClickModus = value;
                        _clickedButtons |= button;
                    }
                    return _lmbClickModus;

                case MouseButtons.Right:
                    if (_rmbClickModus)
                    {
                        _rmbClickModus = false;
                        _clickedButtons &= ~MouseButtons.Right;
                    }
                    else if (_rmbClickModus != value)
                    {
                        _rmbClickModus = value;
                        _clickedButtons |= button;
                    }
                    return _rmbClickModus;

                case MouseButtons.Middle:
                    if (_mmbClickModus)
                    {
                        _mmbClickModus = false;
                        _clickedButtons &= ~MouseButtons.Middle;
                    }
                    else if (_mmbClickModus != value)
                    {
                        _mmbClickModus = value;
                        _clickedButtons |= button;
                    }
                    return _mmbClickModus;

                case MouseButtons.None:
                    _lmbClickModus = false;
                    _mmbClickModus = false;
                    _rmbClickModus = false;
                    _clickedButtons = MouseButtons.None;
                    break;
            }
            return false;
        }

        private IFCViewer.Presenter _presenter;
        /// <summary>
        /// Setting a presenter creates its render window on this panel's handle at the current
        /// size; replacing a presenter with null first destroys the old render window.
        /// </summary>
        public IFCViewer.Presenter Presenter
        {
            get { return _presenter; }
            set
            {
                // The wait cursor stays up for the whole change; finally restores the default even
                // on failure.
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    if (_presenter != null && value == null)
                    {
                        _presenter.DestroyRenderWindow();
                    }

                    _presenter = value;
                    // Reading Handle creates the window handle if it doesn't exist yet. If
                    // anything here throws, the new presenter is disposed and cleared, so
                    // Presenter reads null and the input handlers do nothing.
                    _presenter?.CreateRenderWindow(Handle, Width, Height);
                }
                catch
                {
                    _presenter?.Dispose();
                    _presenter = null;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        public IFCViewerPanel()
        {
            // The wheel is handled through the MouseWheel event; OnMouseWheel here is a plain
            // handler, not an override.
            MouseWheel += OnMouseWheel;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Runs before the base call, while the handle the render window was created on still
            // exists.
            _presenter?.DestroyRenderWindow();

            base.OnHandleDestroyed(e);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            // Without a presenter there is nothing to resize; the flag stops a nested OnResize
            // during MoveOrResize from calling it again.
            if (Presenter == null || _isResizing)
            {
                return;
            }

            _isResizing = true;
            try
            {
                Presenter.MoveOrResize(Width, Height);
            }
            finally
            {
                _isResizing = false;
            }

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // No presenter event is sent here. A press only becomes a drag in OnMouseMove or a
            // click in OnMouseClick.
            MouseDownPos = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (Presenter == null) return;

            // Only ends a drag; clicks without a drag are handled in OnMouseClick.
            if (GetDragModus(e.Button))
            {
                Presenter.MouseUpEvent(Handle, e, ModifierKeys);
                // The button is in drag mode, so SetDragModus switches it off and removes it from
                // the button set.
                SetDragModus(false, e.Button);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (Presenter == null) return;
            // A click on a button that is in drag mode is left to OnMouseUp.
            if (!GetDragModus(e.Button))
            {
                // Second click on a click-mode button: the up event is sent, and since the mode is
                // on, SetClickModus switches it off whatever SetMouseDragging returns.
                if (GetClickModus(e.Button))
                {
                    Presenter.MouseUpEvent(Handle, e, ModifierKeys);
                    SetClickModus(Presenter.SetMouseDragging(), e.Button);
                }
                else
                {
                    // First click: a down event, then click mode only if the presenter reports
                    // dragging; otherwise an up follows at once, so the presenter gets a complete
                    // press and release.
                    Presenter.MouseDownEvent(Handle, e, ModifierKeys);
                    if (!SetClickModus(Presenter.SetMouseDragging(), e.Button))
                    {
                        Presenter.MouseUpEvent(Handle, e, ModifierKeys);
                    }
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (Presenter == null) return;
            // Double clicks follow the same click-mode logic as single clicks.
            if (!GetDragModus(e.Button))
            {
                if (GetClickModus(e.Button))
                {
                    Presenter.MouseUpEvent(Handle, e, ModifierKeys);
                    SetClickModus(Presenter.SetMouseDragging(), e.Button);
                }
                else
                {
                    Presenter.MouseDownEvent(Handle, e, ModifierKeys);
                    if (!SetClickModus(Presenter.SetMouseDragging(), e.Button))
                    {
                        Presenter.MouseUpEvent(Handle, e, ModifierKeys);
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Presenter == null) return;

            // Click mode is checked first, so while it is on every move reaches the presenter with
            // the remembered buttons, even though no button is held.
            if (_lmbClickModus || _rmbClickModus || _mmbClickModus)
            {
                MouseEventArgs newArgs =
                    new MouseEventArgs(_clickedButtons, e.Clicks, e.X, e.Y, e.Delta);
                Presenter.MouseMoveEvent(Handle, newArgs, ModifierKeys);
            }
            else if (GetDragModus(e.Button) && e.Button == MouseButtons.None)
            {
                MouseEventArgs newArgs =
                    new MouseEventArgs(_clickedButtons, e.Clicks, e.X, e.Y, e.Delta);
                Presenter.MouseUpEvent(Handle, newArgs, ModifierKeys);
                SetDragModus(false, e.Button);
            }
            else if (!GetDragModus(e.Button) && e.Button != MouseButtons.None)
            {
                // Moving more than 5 pixels in x or y from the down position starts a drag. For a
                // press at (10,10), a move to (16,10) starts one and (15,15) does not. The down
                // event is sent only at that point.
                if (Math.Abs(MouseDownPos.X - e.X) > 5 || Math.Abs(MouseDownPos.Y - e.Y) > 5)
                {
                    Presenter.MouseDownEvent(Handle, e, ModifierKeys);
                    // SetDragModus(true) returns true for a single button not yet dragging; for a
                    // combination it returns false, and the down is undone with an up.
                    if (!SetDragModus(true, e.Button))
                    {
                        Presenter.MouseUpEvent(Handle, e, ModifierKeys);
                    }
                }
            }
            else if (GetDragModus(e.Button))
            {
                // Drag moves and plain hovering both reach the presenter unchanged.
                Presenter.MouseMoveEvent(Handle, e, ModifierKeys);
            }
            else
            {
                Presenter.MouseMoveEvent(Handle, e, ModifierKeys);
            }
        }

        protected void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (Presenter == null) return;
            Presenter.MouseWheelEvent(Handle, e, ModifierKeys);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing is left entirely to the presenter; the base OnPaint is not called, so Paint
            // handlers on this panel are not raised.
            _presenter?.RenderOneFrame();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // IFCViewerPanel
            // 
            this.ResumeLayout(false);
        }
    }
}

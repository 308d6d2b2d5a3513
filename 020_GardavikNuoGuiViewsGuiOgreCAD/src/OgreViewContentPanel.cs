/*
 * A WinForms control that hosts a render window owned by an OgreCADPresenter on its own handle and
 * forwards resize, paint, mouse, wheel and key input to that presenter. Pressing a button only
 * records where it happened. Moving more than 5 pixels with the button held sends MouseDown and
 * starts a drag, and releasing sends MouseUp. A plain click sends MouseDown, and when the
 * presenter supports dragging, the left button stays in click mode, so later moves are forwarded
 * as if it were held until the next left click sends MouseUp. Per-button flags and the
 * _clickedButtons mask carry this state between handlers, and nothing is forwarded until
 * SetPresenter has been given a presenter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using OgreCAD;

namespace Gardavik.NuoGui.Views.GuiOgreCAD
{
    public class OgreViewContentPanel : UserControl
    {
        /// <summary>
        /// Stops OnResize from re-entering while the presenter is moving or resizing the render
        /// window.
        /// </summary>
        private bool _isResizing;
        /// <summary>
        /// Set when a key press moves focus to the parent's textbox, so that the next mouse move is
        /// swallowed instead of being forwarded.
        /// </summary>
        private bool _eatMouseEvent;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Mask of the buttons that are currently in drag or click mode; moves in click mode report
        /// these buttons in place of the real ones.
        /// </summary>
        private MouseButtons _clickedButtons;
        private bool _rmbDragModus;
        private bool _mmbDragModus;
        private bool _lmbDragModus;
        /// <summary>
        /// Only the left button has a click mode; it lasts from one left click to the next.
        /// </summary>
        private bool _lmbClickModus;

        private OgreCADPresenter _presenter;
        /// <summary>
        /// Recorded in OnMouseDown and used as the origin of the 5-pixel drag threshold in
        /// OnMouseMove.
        /// </summary>
        private Point MouseDownPos { get; set; }

        /// <summary>
        /// Shows a wait cursor, creates the render window on this control's handle at its current
        /// size and draws one frame; the cursor is restored in finally even if creation throws. The
        /// old presenter's render window is destroyed only when null is passed.
        /// </summary>
        public void SetPresenter(OgreCADPresenter presenter)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (_presenter is not null && presenter is null) _presenter.DestroyRenderWindow(Handle);
                _presenter = presenter;

                if (_presenter is null) return;

                _presenter.CreateRenderWindow(Handle, Width, Height);
                _presenter.RenderOneFrame();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Toggles rather than sets: if the button is already dragging, the flag and its bit are
        /// cleared whatever value is; otherwise value is stored. Returns the new flag, so
        /// SetDragModus(true, Left) returns true from idle but false while already dragging. None
        /// clears every drag flag and the whole mask, and any other button changes nothing; both
        /// return false.
        /// </summary>
        private bool SetDragModus(bool value, MouseButtons button)
        {
            switch (button)
            {
                case MouseButtons.Left:
                {
                    if (_lmbDragModus)
                    {
                        _lmbDragModus = false;
                        _clickedButtons &= ~MouseButtons.Left;
                    }
                    else if (_lmbDragModus != value)
                    {
                        _lmbDragModus = value;
                        _clickedButtons |= button;
                    }

                    return _lmbDragModus;
                }

                case MouseButtons.Right:
                {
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
                }

                case MouseButtons.Middle:
                {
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
                }

                case MouseButtons.None:
                {
                    _lmbDragModus = false;
                    _mmbDragModus = false;
                    _rmbDragModus = false;
                    _clickedButtons = MouseButtons.None;
                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Combined or extra buttons fall to default and count as not dragging.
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
            return (button == MouseButtons.Left) && _lmbClickModus;
        }

        /// <summary>
        /// Same toggle rule as SetDragModus, but only for the left button; None clears the whole
        /// mask, including drag bits, and any other button returns false without changing state.
        /// </summary>
        private bool SetClickModus(bool value, MouseButtons button)
        {
            switch (button)
            {
                case MouseButtons.None:
                    _lmbClickModus = false;
                    _clickedButtons = MouseButtons.None;
                    break;

                case MouseButtons.Left:
                {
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
                }
            }

            return false;
        }

        public OgreViewContentPanel()
        {
            InitializeComponent();

            // The wheel and enter events are handled through subscriptions, not overrides.
            MouseWheel += OnMouseWheel;
            MouseEnter += OnMouseEnter;
        }

        /// <summary>
        /// Drops all drag and click state, for example so that a half-finished gesture does not
        /// carry over.
        /// </summary>
        public void Reset()
        {
            SetDragModus(false, MouseButtons.None);
            SetClickModus(false, MouseButtons.None);
            _clickedButtons = MouseButtons.None;
        }

        private void OnMouseEnter(object sender, EventArgs e)
        {
            // Makes this control's render window the presenter's active view as soon as the
            // pointer enters it.
            _presenter?.SetActiveView(Handle);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The render window must be released while the handle is still valid, so this runs
            // before the base call.
            _presenter?.DestroyRenderWindow(Handle);
            base.OnHandleDestroyed(e);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            if (_isResizing) return;
            _isResizing = true;
            try
            {
                _presenter?.MoveOrResize(Handle, Width, Height);
            }
            finally
            {
                _isResizing = false;
            }
        }

        /// <summary>
        /// Only records the position and takes focus; MouseDown reaches the presenter later, from
        /// OnMouseClick or once OnMouseMove detects a drag.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (_presenter is null) return;

            MouseDownPos = new Point(e.X, e.Y);
            Focus();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_presenter is null) return;
            // A release that did not follow a drag is left to OnMouseClick.
            if (!GetDragModus(e.Button)) return;

            _presenter.MouseUpEvent(Handle, e, ModifierKeys);
            SetDragModus(false, e.Button);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (_presenter is null) return;

            // While this button is dragging, the gesture is finished by the drag path and not by a
            // click.
            if (GetDragModus(e.Button)) return;

            // Second left click in click mode: sends MouseUp, and because the flag is already
            // true, SetClickModus clears it whatever dragSupported is.
            if (GetClickModus(e.Button))
            {
                _presenter.MouseUpEvent(Handle, e, ModifierKeys);
                var dragSupported = _presenter.HasDraggingSupport();
                SetClickModus(dragSupported, e.Button);
                return;
            }

            if ((e.Button == MouseButtons.Right) && _presenter.HasContextMenu())
            {
                // The Alt-modified left click is sent so the viewport stores the pointer position
                // before the menu opens.
                var leftClick = new MouseEventArgs(MouseButtons.Left, e.Clicks, e.X, e.Y, e.Delta);

                var modifier = ModifierKeys | Keys.Alt;

                // simulate a click on the viewport to set the mouse location state of the viewport.
                _presenter.MouseDownEvent(Handle, leftClick, modifier);
                _presenter.MouseUpEvent(Handle, leftClick, modifier);

                _presenter.ShowContextMenu(Handle, e);
            }
            else
            {
                _presenter.MouseDownEvent(Handle, e, ModifierKeys);
                var dragSupported = _presenter.HasDraggingSupport();
                // SetClickModus returns true only for a left click when the presenter supports
                // dragging, which keeps the button down in the engine; right and middle clicks,
                // and left clicks without drag support, get an immediate MouseUp.
                var mouseUp = !SetClickModus(dragSupported, e.Button);

                if (mouseUp)
                {
                    _presenter.MouseUpEvent(Handle, e, ModifierKeys);
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            _presenter?.MouseDoubleClickEvent(Handle, e, ModifierKeys);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Skips exactly one move after a digit or separator key has moved focus to the
            // textbox.
            if (_eatMouseEvent)
            {
                _eatMouseEvent = false;
                return;
            }

            if (_presenter is null) return;

            // In click mode the physical button is already up, so the move is sent with the stored
            // mask to look like a held drag.
            if (GetClickModus(MouseButtons.Left))
            {
                var args = new MouseEventArgs(_clickedButtons, e.Clicks, e.X, e.Y, e.Delta);
                _presenter.MouseMoveEvent(Handle, args, ModifierKeys);
            }
            else if (GetDragModus(e.Button) && (e.Button == MouseButtons.None))
            {
                var args = new MouseEventArgs(_clickedButtons, e.Clicks, e.X, e.Y, e.Delta);
                _presenter.MouseUpEvent(Handle, args, ModifierKeys);

                SetDragModus(false, e.Button);

            }
            else if (!GetDragModus(e.Button) && (e.Button != MouseButtons.None))
            {
                // Threshold of more than 5 pixels on either axis, so a press at (100,100) followed
                // by a move to (106,100) starts a drag, while (105,104) does not.
                if (Math.Abs(MouseDownPos.X - e.X) > 5 || Math.Abs(MouseDownPos.Y - e.Y) > 5)
                {
                    _presenter.MouseDownEvent(Handle, e, ModifierKeys);
                    // From idle, left, right and middle return true, so the engine keeps the
                    // button down; any other button returns false and gets MouseUp at once.
                    var mouseUp = !SetDragModus(true, e.Button);

                    if (mouseUp)
                    {
                        _presenter.MouseUpEvent(Handle, e, ModifierKeys);
                    }
                }
            }
            else if (GetDragModus(e.Button))
            {
                _presenter.MouseMoveEvent(Handle, e, ModifierKeys);
            }
            else
            {
                _presenter.MouseMoveEvent(Handle, e, ModifierKeys);
            }
        }

        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            _presenter?.MouseWheelEvent(Handle, e, ModifierKeys);
        }

        /// <summary>
        /// Without this, arrow and page keys would be used for focus navigation and would never
        /// reach OnKeyDown.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.F:
                {
                    return true;
                }
            }

            return base.IsInputKey(keyData);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var numberFormat = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            var decSeparator = numberFormat.NumberDecimalSeparator;
            var negSign = numberFormat.NegativeSign;

            var grabKey = false;

            // The cast runs on every key press, so the control has to be placed inside an
            // OgreCadPanel.
            var parent = (OgreCadPanel)Parent;

            // whenever a digit or (decimal) separator is pressed, we
            // want to focus on the texbox for entering manual information in a specific widget
            var pressedKey = e.KeyChar.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Digits, '.', ';', the culture's decimal separator and its negative sign all start
            // manual numeric input in the parent's textbox.
            if (char.IsDigit(e.KeyChar))
            {
                grabKey = true;
            }
            else if (pressedKey.Equals(".") || pressedKey.Equals(decSeparator) || pressedKey.Equals(";") ||
                     pressedKey.Equals(negSign))
            {
                grabKey = true;
            }

            if (grabKey)
            {
                _eatMouseEvent = true;
                parent.SetTextboxFocus(e);
            }
        }

        /// <summary>
        /// Ctrl+A and Ctrl+F count only with Control alone, so Ctrl+Shift+A is not sent; the
        /// navigation and editing keys are sent whatever the modifiers.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            var sendToEngine = false;
            switch (e.KeyCode)
            {
                case Keys.A:
                    if (e.Modifiers == Keys.Control) sendToEngine = true;
                    break;
                case Keys.F:
                    if (e.Modifiers == Keys.Control) sendToEngine = true;
                    break;

                case Keys.Back:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Delete:
                case Keys.Escape:
                    sendToEngine = true;
                    break;
            }

            if ((_presenter is not null) && sendToEngine)
            {
                _presenter.KeyEventDown(Handle, e);
            }
        }

        /// <summary>
        /// Only the navigation and editing keys get a key-up; A and F are sent on key-down only.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Delete:
                case Keys.Back:
                case Keys.Escape:
                {
                    _presenter?.KeyEventUp(Handle, e);
                    break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Each paint redraws the scene through the presenter instead of through the base
            // painting.
            _presenter?.RenderOneFrame();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components is not null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the starting and minimum size to 10 by 10, so a render window is never created at
        /// zero width or height.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            MinimumSize = new Size(10, 10);
            Name = "OgreViewContentPanel";
            Size = new Size(10, 10);

            ResumeLayout(false);
        }
    }
}

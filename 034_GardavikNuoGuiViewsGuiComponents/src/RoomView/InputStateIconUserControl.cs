/*
 * Paints an input state as a filled circle: green for Final, orange for Preliminary and grey for
 * any other value, with a white ring 3 pixels inside the edge. OnPaint and outside callers share
 * the static DrawIcon, so both draw the same icon.
 */
using System.Drawing;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.Views.GuiComponents
{
    /// <summary>
    /// Shows the input state of an item as a coloured icon; the room list draws the same icon in its cells.
    /// </summary>
    public class InputStateIconUserControl : UserControl
    {
        private InputStateType _inputState;

        public InputStateType InputState
        {
            get => _inputState;
            set
            {
                _inputState = value;
                // Without this, a new state would show only when something else repaints the
                // control.
                Invalidate();
            }
        }

        public static void DrawIcon(Graphics g, InputStateType inputState, Rectangle bounds)
        {
            var color = inputState == InputStateType.Final ? Color.ForestGreen : inputState == InputStateType.Preliminary ? Color.Orange : Color.Gray;
            // The circle fits the top-left square of the shorter side; for 20x12 bounds, FromLTRB
            // gives an 11x11 square.
            var square = Rectangle.FromLTRB(bounds.Left, bounds.Top, bounds.Left + System.Math.Min(bounds.Width, bounds.Height) - 1, bounds.Top + System.Math.Min(bounds.Width, bounds.Height) - 1);
            using (var brush = new SolidBrush(color))
                g.FillEllipse(brush, square);
            using (var pen = new Pen(Color.White, 2))
                g.DrawEllipse(pen, Rectangle.Inflate(square, -3, -3));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawIcon(e.Graphics, _inputState, ClientRectangle);
        }
    }
}

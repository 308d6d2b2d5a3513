using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// A round control: its size follows its radius, only the circle inside its bounds shows, and a
    /// click anywhere on it, also on its child controls, counts as a click on the control.
    /// </summary>
    public class CircleControl : UserControl
    {
        private int _radius;

        public int Radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
                Size = new Size(2 * value, 2 * value);
            }
        }

        public Point GetCenterLocation()
        {
            return new Point(Left + Width / 2, Top + Height / 2);
        }

        public void SetCenterLocation(Point center)
        {
            Location = new Point(center.X - Width / 2, center.Y - Height / 2);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            using (var path = new GraphicsPath())
            {
                path.AddEllipse(0, 0, Width, Height);
                Region = new Region(path);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ForwardClicks(e.Control);
        }

        private void ForwardClicks(Control control)
        {
            control.Click += ChildOnClick;
            control.ControlAdded += (sender, e) => ForwardClicks(e.Control);
            foreach (Control child in control.Controls)
            {
                ForwardClicks(child);
            }
        }

        private void ChildOnClick(object sender, EventArgs e)
        {
            OnClick(e);
        }
    }
}

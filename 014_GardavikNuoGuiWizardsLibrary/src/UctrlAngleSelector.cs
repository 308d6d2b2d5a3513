using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Wizards.Library
{
    /// <summary>
    /// Compass on which the user clicks the building's orientation; the angle is a bearing in
    /// degrees, clockwise from north, snapped to Step.
    /// </summary>
    public class UctrlAngleSelector : UserControl
    {
        public delegate void AngleChangedDelegate(object sender, EventArgs e);

        private int _angle;

        public UctrlAngleSelector()
        {
            DoubleBuffered = true;
            Step = 1;
            MouseAngle = 90;
        }

        public event AngleChangedDelegate AngleChanged;

        [DefaultValue(0)]
        public int Angle
        {
            get { return _angle; }
            set
            {
                var angle = ((value % 360) + 360) % 360;
                if (angle == _angle) return;

                _angle = angle;
                Invalidate();
                AngleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The screen angle (counter-clockwise from the right) that stands for a bearing of 0.
        /// </summary>
        [DefaultValue(90)]
        public int MouseAngle { get; set; }

        [DefaultValue(1)]
        public int Step { get; set; }

        /// <summary>
        /// Compass point of a bearing, e.g. 0 north, 90 east, -45 north-west.
        /// </summary>
        public static string GetStringFromAngle(int angle)
        {
            var points = UctrlWizardResources.CompassPoints.Split(',');
            var normalized = ((angle % 360) + 360) % 360;
            return points[(int)Math.Round(normalized / (360.0 / points.Length)) % points.Length];
        }

        /// <summary>
        /// The bearing of a point on the control, seen from its centre.
        /// </summary>
        public int AngleAt(Point point)
        {
            var screenAngle = Math.Atan2(Height / 2.0 - point.Y, point.X - Width / 2.0) * 180 / Math.PI;
            var bearing = MouseAngle - screenAngle;
            var step = Step > 0 ? Step : 1;
            return (int)Math.Round(bearing / step) * step;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                Angle = AngleAt(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                Angle = AngleAt(e.Location);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var radius = Math.Min(Width, Height) / 2f - 2;
            if (radius <= 0) return;

            var centre = new PointF(Width / 2f, Height / 2f);
            e.Graphics.DrawEllipse(Pens.Black, centre.X - radius, centre.Y - radius, radius * 2, radius * 2);
            var screenAngle = (MouseAngle - Angle) * Math.PI / 180;
            var end = new PointF(centre.X + (float)(Math.Cos(screenAngle) * radius), centre.Y - (float)(Math.Sin(screenAngle) * radius));
            using (var pen = new Pen(Color.Blue, 2))
                e.Graphics.DrawLine(pen, centre, end);
        }
    }
}

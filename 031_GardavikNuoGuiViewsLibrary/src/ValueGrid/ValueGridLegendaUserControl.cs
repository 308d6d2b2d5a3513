/*
 * Shows a vertical 0–100 color scale and lets the user pick a value on it by clicking or dragging.
 * Values map linearly to y between a 5-pixel margin at the top and bottom. The right 25 pixels are
 * kept for tick marks and labels. Mouse down and drag call SelectValue, which stores the marker
 * row in yLine, repaints, and raises ValueClicked with the value at that row. SetValue places the
 * marker from code without raising the event, and OnPaint draws the percent-mode colors of
 * ValueGridUserControlWeek and then the marker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    public class ValueGridLegendaUserControl : UserControl
    {
        /// <summary>
        /// Top and bottom margin in pixels; the scale spans Height minus twice this.
        /// </summary>
        private const int offset = 5;

        /// <summary>
        /// Set on mouse down and cleared on mouse up, so mouse moves only select a value while a
        /// button is held.
        /// </summary>
        private bool bMouseIsDown;

        /// <summary>
        /// Marker row in client pixels; -1 means no marker is drawn.
        /// </summary>
        private int yLine = -1;

        private IContainer components;

        public ValueGridLegendaUserControl()
        {
            InitializeComponent();
        }

        private void OccupancyInputLegendaUserControl_MouseDown(object sender, MouseEventArgs e)
        {
            SelectValue(e.X, e.Y);

            bMouseIsDown = true;
        }

        private void OccupancyInputLegendaUserControl_MouseUp(object sender, MouseEventArgs e)
        {
            bMouseIsDown = false;
        }

        private void OccupancyInputLegendaUserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (bMouseIsDown)
            {
                SelectValue(e.X, e.Y);
            }
        }

        public delegate void ValueClickedEventHandler(object sender, ValueClickedEventHandlerArgs args);

        public event ValueClickedEventHandler ValueClicked;

        private void InvokeValueClicked(ValueClickedEventHandlerArgs args)
        {
            ValueClickedEventHandler handler = ValueClicked;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private void SelectValue(int x, int y)
        {
            // Ignores points in the label strip or in the margins, so the raised value stays
            // within 0..100.
            if (x < 0 || x > this.Width - 25 || y < offset || y > this.Height - offset)
            {
                return;
            }

            int yOld = yLine;
            yLine = y;
            this.Invalidate(new Rectangle(0, yOld, this.Width, yOld)); //oude lijn wissen
            this.Invalidate(new Rectangle(0, yLine, this.Width, yLine));

            var dy = (this.Height - 10) / 100.0;

            // Example with the default height 259: dy is 2.49, so a click at y 130 gives round(125
            // / 2.49) = 50.
            InvokeValueClicked(new ValueClickedEventHandlerArgs((int)Math.Round((y - offset) / dy)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.Width < 30)
            {
                return;
            }

            double dy = GetDY();
            int textDy = 10;
            // Shorter controls get sparser labels so the text does not overlap: every 25 below 0.8
            // pixels per step, every 20 below 1.4, otherwise every 10.
            if (dy < 0.8)
            {
                textDy = 25;
            }
            else if (dy < 1.4)
            {
                textDy = 20;
            }

            //verticale as maar
            for (int value = 0; value <= 100; value++)
            {
                double y = offset + value * dy;

                int iy = (int)Math.Round(y);

                // Bands are drawn for 0..99 only, and value 100 is just the bottom edge, which
                // still gets a label. Each band is one pixel taller than the rounded step, which
                // closes gaps left by rounding.
                if (value < 100)
                {
                    //lijn
                    e.Graphics.FillRectangle(new SolidBrush(
                        ValueGridUserControlWeek.GetColorFromValue(value, true)),
                        0, iy,
                        this.Width - 25, (int)Math.Round(dy) + 1);
                }
                if (dy >= 0.5 && value % textDy == 0) //alleen de multiples van zeg maar 10
                {
                    var y2 = iy;
                    // Keeps the bottom tick and its label inside the control.
                    if (y2 > (this.Height - 1))
                    {
                        y2 = (this.Height - 1);
                    }
                    e.Graphics.DrawLine(Pens.Black, this.Width - 25, y2, this.Width - 22, y2);
                    e.Graphics.DrawString(value.ToString(), this.Font, Brushes.Black,
                        this.Width - 20, y2 - 7);
                }
            }

            if (yLine >= 0)
            {
                e.Graphics.DrawLine(Pens.Black, 0, yLine, this.Width - 25, yLine);
            }
        }

        public void SetValue(int value)
        {
            yLine = valueToY(value);
            this.Invalidate();
        }

        public double GetDY()
        {
            return (this.Height - 10) / 100.0;
        }

        /// <summary>
        /// Inverse of the mapping in SelectValue; at height 259, value 40 gives 5 + round(99.6) =
        /// 105.
        /// </summary>
        private int valueToY(int value)
        {
            return offset + (int)Math.Round(GetDY() * value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "OccupancyInputLegendaUserControl";
            this.Size = new Size(69, 259);
            this.MouseMove += new MouseEventHandler(this.OccupancyInputLegendaUserControl_MouseMove);
            this.MouseDown += new MouseEventHandler(this.OccupancyInputLegendaUserControl_MouseDown);
            this.MouseUp += new MouseEventHandler(this.OccupancyInputLegendaUserControl_MouseUp);
            this.ResumeLayout(false);
        }
    }

    public class ValueClickedEventHandlerArgs : EventArgs
    {
        public ValueClickedEventHandlerArgs(int value)
        {
            this.Value = value;
        }

        public int Value { get; set; }
    }
}

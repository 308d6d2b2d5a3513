/*
 * Draws a circle with a cross and an 'N' label inside the control's bounds, using either an
 * upright cross or a diagonal one. Setting IsRotated45Degrees to a different value repaints the
 * control; setting the same value does nothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.CardinalDirection
{
    public class CardinalDirectionUserControl : UserControl
    {
        private IContainer components;
        private bool isRotated45Degrees = true;

        public CardinalDirectionUserControl()
        {
            InitializeComponent();
        }

        [DefaultValue(true)]
        public bool IsRotated45Degrees
        {
            get { return isRotated45Degrees; }
            set
            {
                if (value != isRotated45Degrees)
                {
                    isRotated45Degrees = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var pen = new Pen(Color.Black, 1);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Width - 1 and Height - 1 keep the right and bottom edges of the circle inside the
            // drawable area.
            e.Graphics.DrawEllipse(pen, 0, 0, Width - 1, Height - 1);
            var font = new Font("Microsoft Sans Serif", 7f);
            var size = TextRenderer.MeasureText("N", font);
            // The measured box is reduced by 4 and 1 pixels before it is halved, and these reduced
            // sizes centre the N on (x, y).
            var width = size.Width - 4;
            var height = size.Height - 1;
            var x = Width / 2f;
            var y = Height / 2f;

            // Rotated: the cross is upright and the N sits above and to the right of centre.
            // Example at the default 32x32 size: the label centre is 16 + 6.4 = 22.4 across and 16
            // - 6.4 = 9.6 down.
            if (IsRotated45Degrees)
            {
                e.Graphics.DrawLine(pen, Width / 2f, 0, Width / 2f, Height - 1);
                e.Graphics.DrawLine(pen, 0, Height / 2f, Width - 1, Height / 2f);

                x += 0.2f * Width;
                y -= 0.2f * Height;
            }
            else
            {
                // Unrotated: diagonals run inset 15% from each corner, from (4.8, 4.8) to (27.2,
                // 27.2) at 32x32. The N is centred horizontally and a quarter of the way down (y =
                // 8).
                e.Graphics.DrawLine(pen, Width / 100f * 15, Height / 100f * 15, Width - Width / 100f * 15,
                    Height - Height / 100f * 15);
                e.Graphics.DrawLine(pen, Width / 100f * 15, Height - Height / 100f * 15, Width - Width / 100f * 15,
                    Height / 100f * 15);

                y /= 2;
            }

            e.Graphics.DrawString("N", font, Brushes.Black, x - width / 2f, y - height / 2f);

            font.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.Name = "UctrlCardinalDirection";
            this.Size = new Size(32, 32);
            this.ResumeLayout(false);
        }
    }
}

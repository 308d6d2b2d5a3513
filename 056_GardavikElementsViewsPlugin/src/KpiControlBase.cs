using System;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Basic KPI control.
    /// </summary>
    public abstract class KpiControlBase : CircleControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KpiControlBase"/> class.
        /// </summary>
        protected KpiControlBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the mark.
        /// </summary>
        /// <value>The mark.</value>
        public virtual double? Mark
        {
            get
            {
                return _mark;
            }

            set
            {
                // Changes smaller than 0.1 are ignored, so the colour is not recalculated for
                // small shifts. A change between null and a value always counts.
                if (!Equals(_mark, value, 0.1))
                {
                    SuspendLayout();
                    // Setting BackColor raises OnBackColorChanged, which also recalculates
                    // ForeColor for contrast.
                    BackColor = KpiColors.DetermineMarkColor(value);
                    ResumeLayout();

                    _mark = value;
                }
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            AutoScaleDimensions = new SizeF(6F, 13F);
            BackColor = Color.LightGray;
            ForeColor = SystemColors.ControlText;
            MinimumSize = new Size(75, 75);
            Name = "KpiControlBase";
            Radius = 50;
            Size = new Size(100, 100);
            ResumeLayout(false);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.Component"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                _disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.BackColorChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // The text colour follows every background change, so labels stay readable on each
            // mark colour.
            ForeColor = BackColor.ToContrast();
        }

        /// <summary>
        /// Compares two numbers (both of which may be <c>null</c>) for equality.
        /// </summary>
        /// <param name="valueA">The value A.</param>
        /// <param name="valueB">The value B.</param>
        /// <param name="epsilon">The epsilon.</param>
        /// <returns>
        /// <c>true</c> if the objects are considered equal; otherwise, <c>false</c>.
        /// </returns>
        protected static bool Equals(double? valueA, double? valueB, double epsilon)
        {
            // Both null counts as equal, and one null never does. Otherwise the values must differ
            // by less than epsilon, so an epsilon of 0 would require exact equality.
            return Equals(valueA, valueB) || (valueA.HasValue && valueB.HasValue && Math.Abs(valueA.Value - valueB.Value) < epsilon);
        }

        /// <summary>
        /// Auto-scales the text of a control so it fits inside the current circle.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The calculation is somewhat naive, but sufficient. A more exact method would calculate whether the text's bounding box will fit inside a square that fits
        /// perfectly inside the circle. By using a more exact method, we gain approximately 10% of the available area, at the cost of much babysitting.
        /// </para>
        /// </remarks>
        /// <param name="control">The control.</param>
        protected void AutoScaleFontSize(Control control)
        {
            // The target is about 63% of the control width. For a 200 px control that is 200 /
            // 1.59, about 125.8 px.
            float desiredWidth = Width / 1.59f;
            float actualWidth = GetWidthOf(control);
            float step = 0.5f;

            if (actualWidth > desiredWidth)
            {
                // The step direction is fixed once: the font grows while the text is too narrow
                // and shrinks while it is too wide.
                step = -step;
            }

            while (true)
            {
                float oldWidth = actualWidth;

                // The font size never drops below 1, so the loop can stop at that floor when the
                // width no longer changes.
                var newFontSize = Math.Max(1f, control.Font.Size + step);
                control.Font = new Font(FontFamily.GenericSansSerif, newFontSize);
                actualWidth = GetWidthOf(control);

                // The loop stops when the width stops changing. This covers the 1 pt floor and any
                // font sizes that measure the same.
                if (Equals(oldWidth, actualWidth, Math.Abs(oldWidth * 1e-5)))
                {
                    break;
                }

                // The loop stops on the first step that crosses the target. While growing, this
                // leaves the text slightly wider than desired.
                if ((step > 0 && actualWidth > desiredWidth) || (step < 0 && actualWidth < desiredWidth))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Gets the width of a control's text.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>The control's width in pixels.</returns>
        private static float GetWidthOf(Control control)
        {
            // A Graphics object is created for each measurement and disposed at once. The loop
            // above measures once per step.
            using (var graphics = control.CreateGraphics())
            {
                var size = graphics.MeasureString(control.Text, control.Font);
                return size.Width;
            }
        }

        private double? _mark;
        private bool _disposed;

        protected static readonly float MinFontSize = 9;
        protected static readonly float FontSizeScaleFactor = 8;
    }
}

/*
 * A toolbox-visible week grid built on ValueGridBaseUserControl that colors and labels integer
 * cells according to SelectionMode. The Percent mode gets a red-to-green gradient, and the other
 * modes get fixed colors for 1 and 2. Zero cells return Color.Empty, and the tooltip texts are
 * literal English strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    [ToolboxItem(true)]
    public class ValueGridWeekUserControl : ValueGridBaseUserControl
    {
        private IContainer components;

        public ValueGridWeekUserControl()
            : base(24, 9, 1)
        {
            InitializeComponent();
        }

        public SelectionModeType SelectionMode { get; set; }

        public override Color GetCellColor(int x, int y, int value)
        {
            // Gradient colors are used only in Percent mode; otherwise 1 and 2 get fixed colors
            // and other nonzero values get Color.Empty.
            if (value != 0)
            {
                return GetColorFromValue(value, SelectionMode == SelectionModeType.Percent);
            }

            // Zero cells return no color of their own.
            return Color.Empty;
        }

        public override string GetToolTipValue(int value)
        {
            // Modes other than the two named ones fall through to a percent string such as "35%".
            switch (SelectionMode)
            {
                case SelectionModeType.OnOff:
                    return value == 1 ? "On" : "Off";
                case SelectionModeType.StandbyInOperationOff:
                    switch (value)
                    {
                        case 1:
                            return "InOperation";
                        case 2:
                            return "Standby";
                        default:
                            return "Off";
                    }
                default:
                    return string.Format("{0}%", value);
            }
        }

        public static Color GetColorFromValue(int value, bool gradient)
        {
            Color cellColor = Color.Empty;

            if (gradient)
            {
                // Uses the same ramp as ValueGridUserControlWeek.GetColorFromValue: red is held at
                // 255 and then lowered 5.1 per step above 50, and green is raised 5.1 per step up
                // to 50, so value 20 gives (255, 102, 0). Values outside 0..100 push a component
                // out of the 0..255 range that Color.FromArgb accepts.
                int rgbRood = value < 50 ? 255 : 255 - (int)Math.Round((value - 50) * 5.1);
                int rgbGroen = value > 50 ? 255 : (int)Math.Round(value * 5.1);
                cellColor = Color.FromArgb(rgbRood, rgbGroen, 0);
            }
            else
            {
                // Only 1 and 2 are mapped; other values keep Color.Empty.
                switch (value)
                {
                    case 1:
                        cellColor = Color.Lime;
                        break;
                    case 2:
                        cellColor = Color.Yellow;
                        break;
                }
            }

            return cellColor;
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
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}

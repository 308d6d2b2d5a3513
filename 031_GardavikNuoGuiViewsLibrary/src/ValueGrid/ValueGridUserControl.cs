/*
 * Defines the event data for a selected day and hour, and a week grid whose cells hold integers
 * shown as on/off, as three states or as percentages. SelectionMode decides both the tooltip text
 * and whether a nonzero cell gets a gradient or a fixed color. The static color mapping is also
 * used by the legend control to paint its scale.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    public class SelectionDayArgs : EventArgs
    {
        public readonly OperatingDay SelectedDay;

        public readonly int SelectedHour;

        public SelectionDayArgs(OperatingDay selectedDay, int selectedHour)
        {
            SelectedHour = selectedHour;
            SelectedDay = selectedDay;
        }
    }

    [ToolboxItem(false)]
    public class ValueGridUserControlWeek : ValueGridUserControlBase
    {
        // "Off" design base control of value 0

        private IContainer components;

        public SelectionModeType SelectionMode { get; set; }

        public ValueGridUserControlWeek()
            : base(24, 9)
        {
            InitializeComponent();
        }

        public override string GetToolTipValue(int value)
        {
            // Any mode other than OnOff and StandbyInOperationOff, including Percent, shows the
            // raw value with a percent sign.
            switch (SelectionMode)
            {
                case SelectionModeType.OnOff:
                    return value == 1 ? ValueGridUserControlWeekResources.On : ValueGridUserControlWeekResources.Off;
                case SelectionModeType.StandbyInOperationOff:
                    switch (value)
                    {
                        case 1:
                            return ValueGridUserControlWeekResources.InOperation;
                        case 2:
                            return ValueGridUserControlWeekResources.Standby;
                        default:
                            return ValueGridUserControlWeekResources.Off;
                    }
                default:
                    return string.Format("{0}%", value);
            }
        }

        public override Color GetCellColor(int x, int y, int value)
        {
            // Only Percent mode uses the gradient; in other modes 1 and 2 get fixed colors and
            // other nonzero values turn white.
            if (value != 0)
            {
                return GetColorFromValue(value, SelectionMode == SelectionModeType.Percent);
            }

            // Zero cells are white except the block with x 9..17 and y 0..4, which gets a pale
            // yellow background.
            if (x < 9 || x > 17 || y < 0 || y >= 5)
            {
                return Color.White;
            }

            return Color.FromArgb(255, 255, 213);
        }

        public static Color GetColorFromValue(int value, bool gradient)
        {
            Color cellColor = Color.White;

            if (gradient)
            {
                // Red stays at 255 up to 50 and then drops 5.1 per step, while green climbs 5.1
                // per step to 255 at 50: value 20 gives (255, 102, 0), 80 gives (102, 255, 0) and
                // 100 gives pure green. Color.FromArgb rejects components outside 0..255, so
                // callers must keep value within 0..100.
                int rgbRood = value < 50 ? 255 : 255 - (int)Math.Round((value - 50) * 5.1);
                int rgbGroen = value > 50 ? 255 : (int)Math.Round(value * 5.1);
                cellColor = Color.FromArgb(rgbRood, rgbGroen, 0);
            }
            else
            {
                // Without the gradient only 1 and 2 have colors; any other value falls back to
                // white.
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Name = "OccupancyInputGridUserControl";
            this.Size = new Size(384, 144);
            this.ResumeLayout(false);
        }
    }
}

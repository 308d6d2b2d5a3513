/*
 * Tiles up to four results panels in a grid that is recomputed whenever this panel is resized or a
 * panel is added or removed. Each added view is wrapped in a DashboardControlPanel. Removal, by
 * results info or all at once, runs DeInit on the view, takes the wrapper out of Controls and
 * disposes it, then re-tiles the rest.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.DashboardPanel
{
    public partial class DashboardPanel : Panel
    {
        public DashboardPanel()
        {
            InitializeComponent();
            SizeChanged += DashboardPanel_SizeChanged;
        }

        private void DashboardPanel_SizeChanged(object sender, EventArgs e)
        {
            UpdatePositions();
        }

        /// <summary>
        /// Layout depends only on Controls.Count: one control fills the area, two split it into
        /// left and right halves, three put two quarters above a full-width bottom half, and four
        /// make a 2x2 grid; any other count leaves positions as they are. Halves use integer
        /// division, so with Width 801 each column is 400 wide and the last pixel column stays
        /// uncovered.
        /// </summary>
        private void UpdatePositions()
        {
            switch (Controls.Count)
            {
                case 1:
                    UpdatePosition(Controls[0], 0, 0, Width, Height);
                    break;
                case 2:
                    UpdatePosition(Controls[0], 0, 0, Width / 2, Height);
                    UpdatePosition(Controls[1], Width / 2, 0, Width / 2, Height);
                    break;
                case 3:
                    UpdatePosition(Controls[0], 0, 0, Width / 2, Height / 2);
                    UpdatePosition(Controls[1], Width / 2, 0, Width / 2, Height / 2);
                    UpdatePosition(Controls[2], 0, Height / 2, Width, Height / 2);
                    break;
                case 4:
                    UpdatePosition(Controls[0], 0, 0, Width / 2, Height / 2);
                    UpdatePosition(Controls[1], Width / 2, 0, Width / 2, Height / 2);
                    UpdatePosition(Controls[2], 0, Height / 2, Width / 2, Height / 2);
                    UpdatePosition(Controls[3], Width / 2, Height / 2, Width / 2, Height / 2);
                    break;
            }
        }

        private static void UpdatePosition(Control control, int x, int y, int width, int height)
        {
            control.Left = x;
            control.Top = y;
            control.Width = width;
            control.Height = height;
        }


        public void Add(Results.IResultsUserControl userControl)
        {
            // The cast requires the given control to derive from ViewBase.
            var panel = new DashboardControlPanel((BaseClasses.ViewBase)userControl);
            Controls.Add(panel);
            UpdatePositions();
        }

        public void Remove(Results.ResultsInfo resultsInfo)
        {
            DashboardControlPanel panelToRemove = GetFirstControlByResultsInfo(resultsInfo);
            if (panelToRemove != null)
            {
                panelToRemove.ResultsUserControl.DeInit();
                Remove(panelToRemove);
                UpdatePositions();
            }
        }

        public void RemoveAll()
        {
            // ToList takes a snapshot first because Remove changes Controls while the loop runs.
            foreach (DashboardControlPanel panel in Controls.OfType<DashboardControlPanel>().ToList())
            {
                panel.ResultsUserControl.DeInit();
                Remove(panel);
            }
            UpdatePositions();
        }

        private DashboardControlPanel GetFirstControlByResultsInfo(Results.ResultsInfo resultsInfo)
        {
            // Matches with ResultsInfo.Equals; if several panels match, only the first in control
            // order is returned.
            var panelsWithResultsInfo = Controls.OfType<DashboardControlPanel>().Where(p => p.ResultsInfo.Equals(resultsInfo));
            return panelsWithResultsInfo.Count() > 0 ? panelsWithResultsInfo.First() : null;
        }

        private void Remove(DashboardControlPanel panel)
        {
            panel.ResultsUserControl.DeInit();
            Controls.Remove(panel);
            panel.Dispose();
        }
    }
}

/*
 * Wraps one results view in a bordered panel that it fills completely, and tears the view down
 * when the panel is disposed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library.DashboardPanel;

namespace Gardavik.NuoGui.Views.Library.DashboardPanel
{
    [ToolboxItem(false)]
    public partial class DashboardControlPanel : Panel
    {
        public BaseClasses.ViewBase ResultsUserControl { get; private set; }
        public Results.ResultsInfo ResultsInfo
        {
            // Casts the wrapped view to the results interface, so the view given to the
            // constructor must implement it or this getter throws an invalid cast.
            get { return ((Results.IResultsUserControl)ResultsUserControl).ResultsInfo; }
        }

        public DashboardControlPanel(BaseClasses.ViewBase resultsUserControl)
        {
            InitializeComponent();
            ResultsUserControl = resultsUserControl;
            ResultsUserControl.Dock = DockStyle.Fill;
            Controls.Add(ResultsUserControl);
        }

        /// <summary>
        /// Runs DeInit and disposes the wrapped view before the base dispose, only when the
        /// disposing flag is set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view gets DeInit first, then is detached from Controls before its own
                // Dispose, so the base dispose no longer reaches it as a child.
                ResultsUserControl.DeInit();
                Controls.Remove(ResultsUserControl);
                ResultsUserControl.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

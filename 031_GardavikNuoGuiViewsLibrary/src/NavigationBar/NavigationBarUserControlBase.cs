using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;

namespace Gardavik.NuoGui.Views.Library.NavigationBar
{
    /// <summary>
    /// Side panel holding one explorer bar, filling the control, with its small and large image
    /// lists; derived bars add the groups and items and mark the entry whose view is shown.
    /// </summary>
    public class NavigationBarUserControlBase : UserControl
    {
        protected UltraExplorerBar explbarProcess;
        protected ImageList imageListSmall;
        protected ImageList imageListLarge;

        public NavigationBarUserControlBase()
        {
            imageListSmall = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
            imageListLarge = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
            explbarProcess = new UltraExplorerBar { Name = "explbarProcess", Dock = DockStyle.Fill };
            Controls.Add(explbarProcess);
        }

        protected void SetActiveItem(UltraExplorerBarItem item)
        {
            explbarProcess.ActiveItem = item;
        }

        protected void ClearActiveItem()
        {
            explbarProcess.ActiveItem = null;
        }
    }
}

// Stand-in for Infragistics.Win.UltraWinDock: dockable panes laid out as plain docked panels that the designer code places.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom, Floating }

    public enum CaptionStyle { Large, VS2008Toolwindow, VisualStudio2008 }

    public enum DragWindowStyle { LayeredWindow, LayeredWindowWithIndicators, SimpleTransparentFloatingWindow }

    public abstract class DockablePaneBase
    {
        public string Key { get; set; }

        public Size Size { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex)
        {
        }

        public Control Control { get; set; }

        public Rectangle OriginalControlBounds { get; set; }

        /// <summary>Makes the pane's control visible, with the docking panels that hold it.</summary>
        public void Show()
        {
            for (var control = Control; control != null && !(control is ContainerControl); control = control.Parent)
                control.Visible = true;
        }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id)
        {
            DockedLocation = location;
        }

        public DockedLocation DockedLocation { get; }

        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
    }

    public class UltraDockManager : Component, ISupportInitialize, IPersistComponentSettings
    {
        public UltraDockManager()
        {
        }

        public UltraDockManager(IContainer container)
        {
            container?.Add(this);
        }

        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();

        /// <summary>The control panes of all dock areas, found by key.</summary>
        public IReadOnlyDictionary<string, DockableControlPane> ControlPanes =>
            DockAreas.SelectMany(a => a.Panes).OfType<DockableControlPane>().Where(p => p.Key != null).ToDictionary(p => p.Key);

        public UIElementBorderStyle BorderStyleSplitterBars { get; set; }

        public CaptionStyle CaptionStyle { get; set; }

        public bool CompressUnpinnedTabs { get; set; }

        public DragWindowStyle DragWindowStyle { get; set; }

        public Control HostControl { get; set; }

        public DefaultableBoolean ShowMenuButton { get; set; }

        public TabStyle UnpinnedTabStyle { get; set; }

        public bool SaveSettings { get; set; }

        public string SettingsKey { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void LoadComponentSettings()
        {
        }

        public void SaveComponentSettings()
        {
        }

        public void ResetComponentSettings()
        {
        }
    }

    public class UnpinnedTabArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class AutoHideControl : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class DockableWindow : Panel
    {
        public UltraDockManager Owner { get; set; }
    }
}

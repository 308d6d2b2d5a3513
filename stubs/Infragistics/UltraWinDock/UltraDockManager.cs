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

    public delegate void ControlPaneEventHandler(object sender, ControlPaneEventArgs e);

    public class ControlPaneEventArgs : EventArgs
    {
        public ControlPaneEventArgs(DockableControlPane pane)
        {
            Pane = pane;
        }

        public DockableControlPane Pane { get; }
    }

    public abstract partial class DockablePaneBase
    {
        public string Key { get; set; }

        public Size Size { get; set; }
    }

    public partial class DockableControlPane : DockablePaneBase
    {
        /// <summary>
        /// The ids and indexes are ignored in this stub, so panes are not grouped into docked or
        /// floating groups by them as Infragistics does.
        /// </summary>
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex)
        {
        }

        public Control Control { get; set; }

        public Rectangle OriginalControlBounds { get; set; }

        /// <summary>Makes the pane's control visible, with the docking panels that hold it.</summary>
        public void Show()
        {
            _closed = false;
            for (var control = Control; control != null && !(control is Form); control = control.Parent)
                control.Visible = true;
        }
    }

    public partial class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id)
        {
            DockedLocation = location;
        }

        public DockedLocation DockedLocation { get; }

        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
    }

    public class DockableControlPanesCollection
    {
        private readonly List<DockableControlPane> _panes;

        public DockableControlPanesCollection(List<DockableControlPane> panes)
        {
            _panes = panes;
        }

        public DockableControlPane this[int index] => _panes[index];

        public DockableControlPane this[string key] => _panes.Single(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
    }

    public partial class UltraDockManager : Component, ISupportInitialize, IPersistComponentSettings
    {
        public UltraDockManager()
        {
        }

        public UltraDockManager(IContainer container)
        {
            container?.Add(this);
        }

        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();

        /// <summary>The control panes of all dock areas, found by position or by key.</summary>
        public DockableControlPanesCollection ControlPanes =>
            new DockableControlPanesCollection(DockAreas.SelectMany(a => a.Panes).OfType<DockableControlPane>().ToList());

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

    public partial class DockableWindow : Panel
    {
        public UltraDockManager Owner { get; set; }
    }
}

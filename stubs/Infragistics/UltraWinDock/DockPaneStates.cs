// Stand-in for the Infragistics dock panes' states: closing, pinning and activating a pane shows or hides the panels that hold its control; panes never fly out.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public enum ChildPaneStyle { Default, TabGroup, SlidingGroup, HorizontalSplit, VerticalSplit }

    public enum WindowStyle { Default, Office2003, VisualStudio2005, VisualStudio2008, WindowsVista }

    public static class Resources
    {
        public static Infragistics.Shared.ResourceCustomizer Customizer { get; } = new Infragistics.Shared.ResourceCustomizer();
    }

    public class PaneSettings
    {
        public DefaultableBoolean AllowClose { get; set; }

        public DefaultableBoolean CanDisplayAsMdiChild { get; set; }
    }

    public abstract partial class DockablePaneBase
    {
        public PaneSettings Settings { get; } = new PaneSettings();

        public string Text { get; set; }

        public string TextTab { get; set; }
    }

    public partial class DockAreaPane
    {
        public ChildPaneStyle ChildPaneStyle { get; set; }

        public Guid DockedBefore { get; set; }

        public Point FloatingLocation { get; set; }
    }

    public partial class DockableControlPane
    {
        private bool _closed;

        public Size FlyoutSize { get; set; }

        public bool Pinned { get; set; } = true;

        /// <summary>Always false: the stand-in shows panes docked, never flown out.</summary>
        public bool IsFlyoutPaneDisplayed => false;

        /// <summary>A closed pane's panels are hidden up to the form.</summary>
        public bool Closed
        {
            get => _closed;
            set
            {
                if (!value)
                {
                    Show();
                    return;
                }

                _closed = true;
                Control outer = Control;
                while (outer?.Parent != null && !(outer.Parent is Form))
                {
                    outer = outer.Parent;
                }

                if (outer != null)
                {
                    outer.Visible = false;
                }
            }
        }

        public void Flyout(bool activatePane, bool animate)
        {
            Show();
            if (activatePane)
            {
                Activate();
            }
        }

        public void Activate()
        {
            Show();
            Control?.Focus();
        }
    }

    public partial class UltraDockManager
    {
        public event ControlPaneEventHandler PaneDeactivate;

        public bool AnimationEnabled { get; set; }

        public int AutoHideDelay { get; set; }

        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();

        public WindowStyle WindowStyle { get; set; }

        /// <summary>Retracts a flown-out pane; the stand-in's panes never fly out.</summary>
        public void FlyIn()
        {
        }
    }

    public partial class DockableWindow
    {
        /// <summary>The pane whose control this window holds.</summary>
        public DockableControlPane Pane =>
            Owner?.DockAreas.SelectMany(a => a.Panes).OfType<DockableControlPane>().FirstOrDefault(p => p.Control != null && Controls.Contains(p.Control));
    }
}

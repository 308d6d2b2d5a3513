// Stand-in for the Infragistics tabbed MDI manager: it follows the MDI children of its parent form, shows each filling the MDI area,
// and reports their activation and closing as tabs.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007 }

    public delegate void MdiTabEventHandler(object sender, MdiTabEventArgs e);

    public delegate void CancelableMdiTabEventHandler(object sender, CancelableMdiTabEventArgs e);

    public class MdiTab
    {
        public MdiTab(Form form)
        {
            Form = form;
        }

        public Form Form { get; }

        public string Text => Form?.Text;
    }

    public class MdiTabEventArgs : EventArgs
    {
        public MdiTabEventArgs(MdiTab tab)
        {
            Tab = tab;
        }

        public MdiTab Tab { get; }
    }

    public class CancelableMdiTabEventArgs : CancelEventArgs
    {
        public CancelableMdiTabEventArgs(MdiTab tab)
        {
            Tab = tab;
        }

        public MdiTab Tab { get; }
    }

    public partial class UltraTabbedMdiManager : Component
    {
        private Form _mdiParent;
        private Form _activeChild;

        public UltraTabbedMdiManager()
        {
        }

        public UltraTabbedMdiManager(IContainer container)
        {
            container?.Add(this);
        }

        public event MdiTabEventHandler TabActivated;

        public event CancelableMdiTabEventHandler TabClosing;

        /// <summary>
        /// The style is only stored in this stub and changes nothing on screen, unlike
        /// Infragistics, where it sets how the tabs are drawn.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }

        /// <summary>
        /// Each read builds a new MdiTab around the active child, so two reads never give the same
        /// object, unlike Infragistics, which keeps one tab object per form.
        /// </summary>
        public MdiTab ActiveTab => _mdiParent?.ActiveMdiChild == null ? null : new MdiTab(_mdiParent.ActiveMdiChild);

        public Form MdiParent
        {
            get => _mdiParent;
            set
            {
                if (_mdiParent != null)
                {
                    _mdiParent.MdiChildActivate -= OnMdiChildActivate;
                    _mdiParent.ControlAdded -= OnControlAdded;
                }
                _mdiParent = value;
                if (_mdiParent != null)
                {
                    _mdiParent.MdiChildActivate += OnMdiChildActivate;
                    _mdiParent.ControlAdded += OnControlAdded;
                    foreach (Control control in _mdiParent.Controls)
                        OnControlAdded(_mdiParent, new ControlEventArgs(control));
                }
            }
        }

        private void OnControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is MdiClient client)
            {
                client.ControlAdded += (s, a) => WatchChild(a.Control as Form, client);
                client.Resize += (s, a) =>
                {
                    foreach (Form child in client.Controls)
                        child.Bounds = client.ClientRectangle;
                };
            }
        }

        private void WatchChild(Form child, MdiClient client)
        {
            if (child == null)
                return;
            // A tab fills the parent's MDI area, without a window frame of its own.
            child.FormBorderStyle = FormBorderStyle.None;
            child.StartPosition = FormStartPosition.Manual;
            child.Bounds = client.ClientRectangle;
            child.Shown += (sender, e) => child.Bounds = client.ClientRectangle;
            child.FormClosing += (sender, e) =>
            {
                var args = new CancelableMdiTabEventArgs(new MdiTab(child));
                TabClosing?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            // A tab is activated when the active child changes; activating the active one again reports nothing.
            var child = _mdiParent.ActiveMdiChild;
            if (child == _activeChild)
                return;
            _activeChild = child;
            if (child != null)
                TabActivated?.Invoke(this, new MdiTabEventArgs(new MdiTab(child)));
        }
    }
}

// Stand-in for the Infragistics explorer bar's settings and events: group and item look, group switches, item clicks and the context menu.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public partial class Appearance
    {
        public Appearance()
        {
        }

        public Appearance(string key, int id)
        {
            Key = key;
            Id = id;
        }

        public string Key { get; }

        public int Id { get; }
    }

    /// <summary>Refers to the shared appearance of the control with the same id.</summary>
    public class LinkedAppearance : Appearance
    {
        public LinkedAppearance(int id)
            : base(null, id)
        {
        }
    }

    public delegate void ContextMenuInitializingEventHandler(object sender, CancelableContextMenuInitializingEventArgs e);

    public class CancelableContextMenuInitializingEventArgs : CancelEventArgs
    {
        public CancelableContextMenuInitializingEventArgs(ContextMenu contextMenu)
        {
            ContextMenu = contextMenu;
        }

        public ContextMenu ContextMenu { get; }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public delegate void GroupEventHandler(object sender, GroupEventArgs e);

    public delegate void ActiveGroupChangedEventHandler(object sender, GroupEventArgs e);

    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    public enum ItemDragStyle { Default, None, WithinGroup, WithinAndAcrossGroups }

    public enum ItemStyle { Default, Button, StateButton, Label, Separator }

    public enum GroupStyle { Default, SmallImagesWithText, LargeImagesWithText, ControlContainer, LargeImages }

    public enum UltraExplorerBarStyle { ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }

    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs(UltraExplorerBarGroup group)
        {
            Group = group;
        }

        public UltraExplorerBarGroup Group { get; }
    }

    public class GroupAppearances
    {
        public Appearance HeaderAppearance { get; set; } = new Appearance();

        public Appearance NavigationPaneHeaderAppearance { get; set; } = new Appearance();

        public Appearance SelectedHeaderAppearance { get; set; } = new Appearance();
    }

    public class UltraExplorerBarGroupSettings
    {
        public DefaultableBoolean AllowDrag { get; set; }

        public DefaultableBoolean AllowEdit { get; set; }

        public DefaultableBoolean AllowItemDrop { get; set; }

        public DefaultableBoolean AllowItemUncheck { get; set; }

        public DefaultableBoolean NavigationAllowHide { get; set; }

        public DefaultableBoolean HeaderVisible { get; set; }

        public GroupStyle Style { get; set; }

        public GroupAppearances AppearancesLarge { get; } = new GroupAppearances();

        public GroupAppearances AppearancesSmall { get; } = new GroupAppearances();
    }

    public partial class UltraExplorerBar
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public event ActiveGroupChangedEventHandler ActiveGroupChanged;

        public event ItemClickEventHandler ItemClick;

        public event ContextMenuInitializingEventHandler ContextMenuInitializing;

        public Appearance Appearance { get; set; } = new Appearance();

        public List<Appearance> Appearances { get; } = new List<Appearance>();

        public UltraExplorerBarGroupSettings GroupSettings { get; } = new UltraExplorerBarGroupSettings();

        public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings();

        public ImageList ImageListLarge { get; set; }

        public ImageList ImageListSmall { get; set; }

        public ExplorerBarMargins Margins { get; } = new ExplorerBarMargins();

        public bool NavigationAllowGroupReorder { get; set; }

        public Appearance NavigationOverflowButtonAreaAppearance { get; set; }

        public Appearance NavigationSplitterAppearance { get; set; }

        public bool ShowDefaultContextMenu { get; set; } = true;

        /// <summary>
        /// Stored only; every style draws the same list of headers and buttons here.
        /// </summary>
        public UltraExplorerBarStyle Style { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>The item shown at the point, or null.</summary>
        public UltraExplorerBarItem ItemFromPoint(Point point) =>
            Controls.Cast<Control>().Where(c => c.Bounds.Contains(point)).Select(c => c.Tag).OfType<UltraExplorerBarItem>().FirstOrDefault();

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right || !ShowDefaultContextMenu)
            {
                return;
            }

            // The menu starts empty, unlike the Infragistics default menu, so it shows only when a
            // ContextMenuInitializing handler adds a visible item.
            var menu = new ContextMenu();
            var args = new CancelableContextMenuInitializingEventArgs(menu);
            ContextMenuInitializing?.Invoke(this, args);
            if (!args.Cancel && menu.MenuItems.Cast<MenuItem>().Any(m => m.Visible))
            {
                menu.Show(this, e.Location);
            }
        }
    }

    public class ExplorerBarMargins
    {
        public bool ForceSerialization { get; set; }
    }

    public partial class UltraExplorerBarGroup
    {
        private bool _visible = true;

        public UltraExplorerBarGroupSettings Settings { get; } = new UltraExplorerBarGroupSettings();

        public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings();

        /// <summary>Holds the controls of a group with the ControlContainer style.</summary>
        public Panel Container { get; } = new Panel { Height = 300 };

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                ExplorerBar?.RefreshItems();
            }
        }
    }
}

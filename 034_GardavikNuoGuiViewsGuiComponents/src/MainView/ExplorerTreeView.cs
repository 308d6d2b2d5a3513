/*
 * A UserControl that wraps an Infragistics UltraTree and exposes it through IExplorerTreeView as a
 * tree of nodes addressed by string keys. Each node shows its name in a single column, stores its
 * ordering priority in Tag, and can own a list of context-menu items kept in a key-to-items
 * dictionary. Nodes with an explicit priority are moved into place by sorting their sibling
 * collection, while nodes without one are appended. A single selection raises AfterSelectRequested
 * with the selected key, and a right mouse-up rebuilds and shows the shared context menu for the
 * node under the cursor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.GuiComponents.MainView;

namespace Gardavik.NuoGui.Views.GuiComponents.MainView
{
    public class ExplorerTreeViewControl : UserControl, IExplorerTreeView
    {
        #region Declarations

        /// <summary>
        /// Key of the only column in the root column set; every node's name is read and written
        /// through the cell with this key.
        /// </summary>
        private const string ColumnSetKey = "ColumnSet";
        private System.ComponentModel.IContainer components;
        private UltraTree ultraTree;
        /// <summary>
        /// Point size applied to the tree font before the row height is derived from it.
        /// </summary>
        private const float SizeInPoints = 9;
        /// <summary>
        /// Extra pixels added to the measured font height so that descenders are not clipped; for a
        /// font height of 14 the item height becomes 17.
        /// </summary>
        private const int ExtraDescentFontMargin = 3;
        /// <summary>
        /// Menu items per node key. Only nodes with an entry get a context menu, and an entry is
        /// removed when its node is deleted.
        /// </summary>
        private IDictionary<string, IEnumerable<ToolStripMenuItem>> NodeContextMenuDictionary { get; } = new Dictionary<string, IEnumerable<ToolStripMenuItem>>();
        #endregion

        /// <summary>
        /// The tree must exist before InitializeUltraTree configures it, so the designer setup has
        /// to run first.
        /// </summary>
        public ExplorerTreeViewControl()
        {
            InitializeComponent();
            InitializeUltraTree();
        }

        #region IExplorerTreeView Members

        public bool EnabledTreeView
        {
            set { ultraTree.Enabled = value; }
        }

        public virtual void CreateNode(string key, string name, Image image)
        {
            CreateNode(key, name, image, int.MaxValue, null);
        }

        public virtual void CreateNode(string key, string name, Image image, int priority)
        {
            CreateNode(key, name, image, priority, null);
        }

        public virtual void CreateNode(string key, string name, Image image, IEnumerable<ToolStripMenuItem> toolStripMenuItems)
        {
            CreateNode(key, name, image, int.MaxValue, toolStripMenuItems);
        }

        /// <summary>
        /// A priority of int.MaxValue means none was given: the node keeps its append position and
        /// sorts after every node with a real priority. Adding a key that is already present throws
        /// before anything changes, but a duplicate key in the menu dictionary still throws after
        /// the node has been added.
        /// </summary>
        public virtual void CreateNode(string key, string name, Image image, int priority, IEnumerable<ToolStripMenuItem> toolStripMenuItems)
        {
            if (ultraTree.Nodes.Exists(key))
                throw new ArgumentException("A node with the same key has already been added to the tree view.", key);

            UltraTreeNode node = ultraTree.Nodes.Add(key);
            node.Cells[ColumnSetKey].Value = name;
            node.Tag = priority;
            // Example: root nodes with priorities 1 and 3 exist and a new node gets 2; the sorted
            // keys are [1, 2, 3], so the node is moved to index 1.
            if (priority != int.MaxValue) 
                PositionNode(key);
            if (image != null)
                node.Cells[ColumnSetKey].Appearance.Image = image;

            if (toolStripMenuItems != null) NodeContextMenuDictionary.Add(key, toolStripMenuItems);

            // Each column's preferred height is pinned to the item height computed from the font.
            // Child nodes do not get this step.
            foreach (UltraTreeNodeColumn column in node.DataColumnSetResolved.Columns)
                column.LayoutInfo.PreferredCellSize = new Size(0, ultraTree.Override.ItemHeight);

        }

        public void CreateChildNode(string parentKey, string childKey, string name, Image image)
        {
            CreateChildNode(parentKey, childKey, name, image, int.MaxValue, null);
        }

        public void CreateChildNode(string parentKey, string childKey, string name, Image image, int priority)
        {
            CreateChildNode(parentKey, childKey, name, image, priority, null);
        }

        public void CreateChildNode(string parentKey, string childKey, string name, Image image, IEnumerable<ToolStripMenuItem> toolStripMenuItems)
        {
            CreateChildNode(parentKey, childKey, name, image, int.MaxValue, toolStripMenuItems);
        }

        /// <summary>
        /// Missing parents throw KeyNotFoundException and existing keys throw ArgumentException.
        /// Ordering uses only the new node's siblings under the same parent.
        /// </summary>
        public void CreateChildNode(string parentKey, string childKey, string name, Image image, int priority, IEnumerable<ToolStripMenuItem> toolStripMenuItems)
        {
            UltraTreeNode parentNode = ultraTree.GetNodeByKey(parentKey);

            if (parentNode == null)
                throw new KeyNotFoundException("Parent node with key " + parentKey + " does not exist.");

            if (ultraTree.Nodes.Exists(childKey))
                throw new ArgumentException("A node with the same key has already been added to the tree view.", childKey);

            UltraTreeNode childNode = parentNode.Nodes.Add(childKey);

            // The child takes the root column set, so the ColumnSetKey cell written below exists
            // on it as well.
            childNode.Override.ColumnSet = ultraTree.ColumnSettings.RootColumnSet;

            childNode.Cells[ColumnSetKey].Value = name;
            childNode.Tag = priority;
            if (priority != int.MaxValue)
                PositionChildNode(childKey);
            if (image != null)
                childNode.Cells[ColumnSetKey].Appearance.Image = image;

            if (toolStripMenuItems != null) NodeContextMenuDictionary.Add(childKey, toolStripMenuItems);
        }

        /// <summary>
        /// The node is removed from whichever collection holds it, its parent's or the root, before
        /// it is disposed. An unknown key throws rather than being ignored.
        /// </summary>
        public void DeleteNode(string key)
        {
            UltraTreeNode node = ultraTree.GetNodeByKey(key);

            if (node == null)
                throw new KeyNotFoundException("Node with key " + key + " does not exist.");

            if (node.Parent != null)
                node.Parent.Nodes.Remove(node);
            else
                ultraTree.Nodes.Remove(node);

            node.Dispose();

            if (NodeContextMenuDictionary.ContainsKey(key)) NodeContextMenuDictionary.Remove(key);
        }

        /// <summary>
        /// Unknown keys are ignored, unlike DeleteNode.
        /// </summary>
        public void SetNodeVisibility(string key, bool visible)
        {
            UltraTreeNode node = ultraTree.GetNodeByKey(key);    // Null if node cannot be found.
            if (node != null)
                node.Visible = visible;
        }

        public bool ExistKeyNode(string key)
        {
            return ultraTree.GetNodeByKey(key) != null;
        }

        public string SelectedNode
        {
            // Selection is single, so the first selected node is the only one; with no selection
            // the getter returns null.
            get { return (ultraTree.SelectedNodes.Count > 0) ? ultraTree.SelectedNodes[0].Key : null; }
            set
            {
                // Null clears the selection. An unknown key leaves the current selection as it is,
                // and an already selected node is not reselected, which avoids another AfterSelect
                // for the same node.
                if (value != null)
                {
                    UltraTreeNode newNode = ultraTree.GetNodeByKey(value);    // Null if node cannot be found.
                    if (newNode != null && !newNode.Selected)
                    {
                        // Clearing first keeps at most one node selected.
                        ultraTree.SelectedNodes.Clear();
                        newNode.Selected = true;
                    }
                }
                else ultraTree.SelectedNodes.Clear();
            }
        }

        /// <summary>
        /// Write-only: an unknown or unselected key leaves the tree unchanged.
        /// </summary>
        public string DeselectNode
        {
            set
            {
                UltraTreeNode newNode = ultraTree.GetNodeByKey(value);    // Null if node cannot be found.
                if (newNode != null && newNode.Selected)
                    newNode.Selected = false;
            }
        }

        /// <summary>
        /// Only root nodes are considered; an empty tree is left unselected.
        /// </summary>
        public void SelectFirstNode()
        {
            if (ultraTree.Nodes.Count > 0)
                SelectedNode = ultraTree.Nodes[0].Key;
        }

        public void SetNodeName(string key, string name)
        {
            UltraTreeNode node = ultraTree.GetNodeByKey(key);    // Null if node cannot be found.

            if (node != null)
                node.Cells[ColumnSetKey].Value = name;
        }

        /// <summary>
        /// The returned sequence is lazy, so it reflects the child nodes present when it is
        /// enumerated, not when it is called.
        /// </summary>
        public IEnumerable<string> GetChildNodes(string key)
        {
            var node = ultraTree.GetNodeByKey(key);

            return node.Nodes.Cast<UltraTreeNode>().Select(childNode => childNode.Key);
        }

        public event EventHandler<TreeNodeEventArgs> AfterSelectRequested;

        #endregion

        #region Private functions

        /// <summary>
        /// Handlers are detached before the tree is disposed so that no events reach this control
        /// during teardown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (ultraTree != null)
                {
                    UnsubscribeFromExternalEvents();
                    ultraTree.Dispose();
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeUltraTree()
        {
            ultraTree.ViewStyle = ViewStyle.OutlookExpress;
            ultraTree.DisplayStyle = UltraTreeDisplayStyle.WindowsVista;
            ultraTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraTree.HideSelection = false;
            ultraTree.ContextMenuStrip = new ContextMenuStrip();

            // The font size must be set before the Override is built, because ItemHeight is
            // measured from the tree's current font size.
            SetUltraTreeFontSize(SizeInPoints);
            Override @override = new Override
            {
                ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand,
                SelectionType = SelectType.Single,
                NodeSpacingAfter = 2,
                NodeSpacingBefore = 2,
                ItemHeight = GetUltraTreeFontHeight() + ExtraDescentFontMargin
            };
            // Assigning a new Override replaces the tree's previous override settings.
            ultraTree.Override = @override;

            CreateColumnSet();

            ChangeExpansionIndicatorImages();

            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Selections that end with nothing selected raise no event. The handler is copied to a
        /// local so that a subscriber removed between the check and the call does not cause a null
        /// invocation.
        /// </summary>
        private void UltraTreeOnAfterSelect(object sender, SelectEventArgs e)
        {
            if (e.NewSelections.Count > 0)
            {
                var handler = AfterSelectRequested;
                if (handler != null) handler(this, new TreeNodeEventArgs(e.NewSelections[0].Key));
            }
        }

        /// <summary>
        /// Only right clicks on a node with registered items show a menu. ActiveNode is set, but
        /// the selection stays as it is.
        /// </summary>
        private void OnMouseUpRequested(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ultraTree.ContextMenuStrip?.Hide();
                var node = ultraTree.GetNodeFromPoint(e.Location);

                if (node != null && NodeContextMenuDictionary.ContainsKey(node.Key))
                {
                    ultraTree.ActiveNode = node;

                    // The one shared ContextMenuStrip is emptied and refilled for each right
                    // click, so a menu shows only the clicked node's items.
                    ultraTree.ContextMenuStrip.Items.Clear();
                    
                    foreach (var item in NodeContextMenuDictionary[node.Key])
                        ultraTree.ContextMenuStrip.Items.Add(item);

                    // The menu appears at the screen cursor position, not at the mouse-event
                    // location, which is in tree coordinates.
                    ultraTree.ContextMenuStrip.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// One column with no label, resized to the tree width and wrapping its text.
        /// CreateChildNode relies on this set being the root column set.
        /// </summary>
        private void CreateColumnSet()
        {
            UltraTreeColumnSet ucs = new UltraTreeColumnSet();
            UltraTreeNodeColumn ultraTreeNodeColumn = ucs.Columns.Add(ColumnSetKey);
            ultraTreeNodeColumn.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;

            ultraTree.ColumnSettings.RootColumnSet = ucs;
            ultraTree.ColumnSettings.LabelPosition = NodeLayoutLabelPosition.None;
            ultraTree.ColumnSettings.AutoFitColumns = AutoFitColumns.ResizeAllColumns;
            ultraTree.ColumnSettings.CellWrapText = Infragistics.Win.DefaultableBoolean.True;
        }

        /// <summary>
        /// Both resource icons are scaled to 9x9 to match the indicator size. The same bitmaps are
        /// used for the hot-tracked states, so hovering does not change the indicator.
        /// </summary>
        private void ChangeExpansionIndicatorImages()
        {
            ultraTree.ExpansionIndicatorSize = new Size(9, 9);
            ultraTree.ExpansionIndicatorPadding = 4;

            Bitmap bitmapCollapsed = new Bitmap(Gardavik.NuoGui.Views.GuiComponents.Properties.Resources.New.ToBitmap(), 9, 9);
            Bitmap bitmapExpanded = new Bitmap(Gardavik.NuoGui.Views.GuiComponents.Properties.Resources.Delete.ToBitmap(), 9, 9);

            ultraTree.ExpansionIndicatorImageCollapsed = bitmapCollapsed;
            ultraTree.ExpansionIndicatorImageExpanded = bitmapExpanded;
            ultraTree.ExpansionIndicatorImageCollapsedHotTracked = bitmapCollapsed;
            ultraTree.ExpansionIndicatorImageExpandedHotTracked = bitmapExpanded;
        }

        private void SubscribeToExternalEvents()
        {
            ultraTree.AfterSelect += UltraTreeOnAfterSelect;
            ultraTree.MouseUp += OnMouseUpRequested;
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (ultraTree != null)
            {
                ultraTree.AfterSelect -= UltraTreeOnAfterSelect;
                ultraTree.MouseUp -= OnMouseUpRequested;
            }
        }

        /// <summary>
        /// The height comes from a temporary Font built from the tree's font name and its current
        /// point size, and that Font is disposed once it has been measured.
        /// </summary>
        private int GetUltraTreeFontHeight()
        {
            using (Font font = new Font(ultraTree.Font.Name, ultraTree.Appearance.FontData.SizeInPoints))
            {
                return (int)font.GetHeight();
            }
        }

        private void SetUltraTreeFontSize(float sizeInPoints)
        {
            ultraTree.Appearance.FontData.SizeInPoints = sizeInPoints;
        }

        /// <summary>
        /// Sorts all root nodes and moves this one to its index in the sorted order, which is
        /// enough to keep the list ordered as long as every insert goes through here.
        /// </summary>
        private void PositionNode(string key)
        {
            IList<string> orderedList = SortedTreeNodes(ultraTree.Nodes);
            var node = ultraTree.GetNodeByKey(key);
            node.Reposition(ultraTree.Nodes, orderedList.IndexOf(key));
        }

        private void PositionChildNode(string key)
        {
            UltraTreeNode childNode = ultraTree.GetNodeByKey(key);
            IList<string> orderedList = SortedTreeNodes(childNode.Parent.Nodes);
            childNode.Reposition(childNode.Parent.Nodes, orderedList.IndexOf(key));
        }

        /// <summary>
        /// Orders by the boxed priority in Tag, then by the displayed name, so equal priorities
        /// fall back to name order. It returns keys, which the callers pass to IndexOf.
        /// </summary>
        private static IList<string> SortedTreeNodes(TreeNodesCollection nodes)
        {
            return nodes.Cast<UltraTreeNode>().OrderBy(o => o.Tag).ThenBy(o => o.Cells[ColumnSetKey].Value).Select(s => s.Key).ToList();
        }

        /// <summary>
        /// Designer-style setup that creates the tree docked to fill the control; the Infragistics
        /// settings are applied later in InitializeUltraTree.
        /// </summary>
        private void InitializeComponent()
        {
            ultraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(ultraTree)).BeginInit();
            SuspendLayout();
            // 
            // ultraTree
            // 
            ultraTree.Dock = DockStyle.Fill;
            ultraTree.Location = new System.Drawing.Point(0, 0);
            ultraTree.Name = "ultraTree";
            ultraTree.Size = new System.Drawing.Size(150, 150);
            ultraTree.TabIndex = 0;
            // 
            // ExplorerTreeViewControl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ultraTree);
            Name = "ExplorerTreeViewControl";
            ((System.ComponentModel.ISupportInitialize)(ultraTree)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Event data carrying a single file string, which is set only through the constructor.
    /// </summary>
    public class ProjectEventHandlerArgs : EventArgs
    {
        public string File { get; private set; }

        public ProjectEventHandlerArgs(string file)
        {
            this.File = file;
        }
    }
}

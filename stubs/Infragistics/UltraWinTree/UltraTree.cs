// Stand-in for the Infragistics tree: a TreeView whose nodes carry a key, a three-state check and their own appearance.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum ViewStyle { Default, Standard, OutlookExpress, FreeForm, Grid }

    public enum UltraTreeDisplayStyle { Default, Standard, WindowsVista }

    public enum NodeStyle { Default, Standard, CheckBox, CheckBoxTriState, OptionButton, Synchronized }

    public enum ShowExpansionIndicator { Default, Always, Never, CheckOnDisplay, CheckOnExpand }

    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }

    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    public enum SelectionBehavior { Default, SingleSelect, Block, ExtendedAutoDrag }

    public class SelectedNodesCollection : List<UltraTreeNode>
    {
        internal UltraTree Owner { get; set; }

        public UltraTreeNode GetItem(int index) => this[index];

        /// <summary>Selects these nodes too, or only these when asked; the tree reports the new selection.</summary>
        public void AddRange(IEnumerable<UltraTreeNode> nodes, bool clearExistingSelection)
        {
            if (clearExistingSelection)
                Clear();
            // The nodes only join this list and the event. The tree still highlights just its one
            // SelectedNode, whereas UltraTree shows every node of the selection as selected.
            AddRange(nodes);
            Owner?.RaiseAfterSelect(this);
        }
    }

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections)
        {
            NewSelections = newSelections;
        }

        public SelectedNodesCollection NewSelections { get; }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node)
        {
            TreeNode = node;
        }

        public UltraTreeNode TreeNode { get; }
    }

    public class Override
    {
        internal event EventHandler Changed;

        private NodeStyle _nodeStyle;
        private int _itemHeight;

        public NodeStyle NodeStyle
        {
            get => _nodeStyle;
            set { _nodeStyle = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public int ItemHeight
        {
            get => _itemHeight;
            set { _itemHeight = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public ShowExpansionIndicator ShowExpansionIndicator { get; set; }

        /// <summary>
        /// Stored only: selection stays single, one node at a time, even for Extended, unlike
        /// UltraTree, which then lets several nodes be selected.
        /// </summary>
        public SelectType SelectionType { get; set; }

        public int NodeSpacingAfter { get; set; }

        public int NodeSpacingBefore { get; set; }

        public Appearance NodeAppearance { get; } = new Appearance();

        public UltraTreeColumnSet ColumnSet { get; set; }
    }

    public enum NodeLayoutLabelPosition { Default, None, Left, Top, Right, Bottom }

    public enum AutoFitColumns { Default, None, ResizeAllColumns, ExtendLastColumn }

    public class UltraTreeNodeColumnLayoutInfo
    {
        public Size PreferredCellSize { get; set; }
    }

    public class UltraTreeNodeColumn
    {
        public UltraTreeNodeColumn(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public DefaultableBoolean CanShowExpansionIndicator { get; set; }

        public UltraTreeNodeColumnLayoutInfo LayoutInfo { get; } = new UltraTreeNodeColumnLayoutInfo();
    }

    public class UltraTreeNodeColumnsCollection : List<UltraTreeNodeColumn>
    {
        public UltraTreeNodeColumn Add(string key)
        {
            var column = new UltraTreeNodeColumn(key);
            Add(column);
            return column;
        }
    }

    public class UltraTreeColumnSet
    {
        public UltraTreeNodeColumnsCollection Columns { get; } = new UltraTreeNodeColumnsCollection();
    }

    public class UltraTreeColumnSettings
    {
        public UltraTreeColumnSet RootColumnSet { get; set; }

        public NodeLayoutLabelPosition LabelPosition { get; set; }

        public AutoFitColumns AutoFitColumns { get; set; }

        public DefaultableBoolean CellWrapText { get; set; }
    }

    /// <summary>A node's value in a column; the value of the node's first column is its caption.</summary>
    public class UltraTreeNodeCell
    {
        private readonly UltraTreeNode _node;
        private readonly bool _caption;
        private object _value;

        internal UltraTreeNodeCell(UltraTreeNode node, bool caption)
        {
            _node = node;
            _caption = caption;
        }

        public object Value
        {
            get => _value;
            set
            {
                _value = value;
                if (_caption)
                {
                    _node.Text = value?.ToString();
                }
            }
        }

        public Appearance Appearance { get; } = new Appearance();
    }

    public class UltraTreeNodeCellsCollection
    {
        private readonly UltraTreeNode _node;
        private readonly Dictionary<string, UltraTreeNodeCell> _cells = new Dictionary<string, UltraTreeNodeCell>();

        internal UltraTreeNodeCellsCollection(UltraTreeNode node)
        {
            _node = node;
        }

        public UltraTreeNodeCell this[string key]
        {
            get
            {
                if (!_cells.TryGetValue(key, out var cell))
                {
                    var first = _node.DataColumnSetResolved.Columns.FirstOrDefault();
                    // Only the first column's cell shows, as the node's text. Other cells, and
                    // every cell's Appearance, are kept but never drawn, whatever the ViewStyle,
                    // while UltraTree lays out each column of the set.
                    cell = new UltraTreeNodeCell(_node, first == null || first.Key == key);
                    _cells.Add(key, cell);
                }

                return cell;
            }
        }
    }

    public class UltraTreeNode : TreeNode, IDisposable
    {
        private CheckState _checkedState;

        public UltraTreeNode(string key, string text) : base(text)
        {
            Name = key;
            Nodes = new TreeNodesCollection(base.Nodes);
            Cells = new UltraTreeNodeCellsCollection(this);
            // Only the fore color of the node appearance reaches the node, and a back color change
            // just sets the fore color again. The node's own NodeStyle, ItemHeight and other
            // Override values do nothing here, while UltraTree applies them per node.
            Override.NodeAppearance.Changed += (sender, e) => ForeColor = Override.NodeAppearance.ForeColor;
        }

        public UltraTreeNode() : this(null, null)
        {
        }

        protected UltraTreeNode(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            Nodes = new TreeNodesCollection(base.Nodes);
            Cells = new UltraTreeNodeCellsCollection(this);
        }

        /// <summary>Collapses this node and every node below it.</summary>
        public void CollapseAll() => Collapse(false);

        public string Key => Name;

        public UltraTreeNodeCellsCollection Cells { get; }

        /// <summary>The columns the node shows: its own set, else its tree's root set.</summary>
        public UltraTreeColumnSet DataColumnSetResolved =>
            Override.ColumnSet ?? (TreeView as UltraTree)?.ColumnSettings.RootColumnSet ?? new UltraTreeColumnSet();

        public bool Selected
        {
            get => TreeView != null && TreeView.SelectedNode == this;
            set
            {
                if (TreeView == null)
                {
                    return;
                }

                if (value)
                {
                    TreeView.SelectedNode = this;
                }
                else if (TreeView.SelectedNode == this)
                {
                    TreeView.SelectedNode = null;
                }
            }
        }

        /// <summary>Moves the node to the index in the collection.</summary>
        public void Reposition(TreeNodesCollection nodes, int index)
        {
            nodes.Remove(this);
            nodes.Insert(Math.Min(Math.Max(index, 0), nodes.Count), this);
        }

        /// <summary>The node's caption; a derived node may compute it, and it is shown when the node is added.</summary>
        public new virtual string Text
        {
            get => base.Text;
            set => base.Text = value;
        }

        public new TreeNodesCollection Nodes { get; }

        public new UltraTreeNode Parent => base.Parent as UltraTreeNode;

        public Override Override { get; } = new Override();

        /// <summary>
        /// Stored only: a node set invisible still shows, unlike UltraTree, which hides it.
        /// </summary>
        public bool Visible { get; set; } = true;

        public bool Expanded
        {
            get => IsExpanded;
            set { if (value) Expand(); else Collapse(); }
        }

        /// <summary>Checked or unchecked shows in the box; indeterminate is kept beside an unchecked box.</summary>
        public CheckState CheckedState
        {
            get => _checkedState;
            set
            {
                if (_checkedState == value)
                {
                    return;
                }
                bool wasChecked = Checked;
                _checkedState = value;
                Checked = value == CheckState.Checked;
                if (wasChecked == Checked)
                {
                    (TreeView as UltraTree)?.RaiseAfterCheck(this);
                }
            }
        }

        internal void SyncCheckedState()
        {
            _checkedState = Checked ? CheckState.Checked : CheckState.Unchecked;
        }

        public void Dispose()
        {
            Remove();
        }
    }

    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly TreeNodeCollection _nodes;

        internal TreeNodesCollection(TreeNodeCollection nodes)
        {
            _nodes = nodes;
        }

        public int Count => _nodes.Count;

        public UltraTreeNode this[int index] => (UltraTreeNode)_nodes[index];

        public UltraTreeNode this[string key] => (UltraTreeNode)_nodes[key] ?? throw new KeyNotFoundException(key);

        public object[] All => _nodes.Cast<object>().ToArray();

        public UltraTreeNode Add(string key) => Add(key, key);

        public UltraTreeNode Add(string key, string text)
        {
            var node = new UltraTreeNode(key, text);
            _nodes.Add(node);
            return node;
        }

        public void Add(UltraTreeNode node)
        {
            ((TreeNode)node).Text = node.Text;
            _nodes.Add(node);
        }

        public bool Exists(string key) => _nodes.ContainsKey(key);

        public bool Contains(UltraTreeNode node) => _nodes.Contains(node);

        public void Remove(UltraTreeNode node)
        {
            // UltraTree selects no other node in place of a removed selected one (Mono's tree view does, and tells it).
            for (var selected = node.TreeView?.SelectedNode; selected != null; selected = selected.Parent)
            {
                if (selected == node)
                {
                    node.TreeView.SelectedNode = null;
                    break;
                }
            }
            _nodes.Remove(node);
        }

        public void Insert(int index, UltraTreeNode node) => _nodes.Insert(index, node);

        public void Clear() => _nodes.Clear();

        public IEnumerator<UltraTreeNode> GetEnumerator() => _nodes.Cast<UltraTreeNode>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraTree : TreeView, ISupportInitialize
    {
        private Override _override = new Override();

        public UltraTree()
        {
            SelectedNodes = new SelectedNodesCollection { Owner = this };
            Nodes = new TreeNodesCollection(base.Nodes);
            HideSelection = false;
            // Check boxes are on from the start, unlike UltraTree, which shows none until a
            // NodeStyle of CheckBox or CheckBoxTriState is set.
            CheckBoxes = true;
        }

        public new event AfterNodeChangedEventHandler AfterCheck;

        public event AfterNodeChangedEventHandler AfterActivate;

        public new TreeNodesCollection Nodes { get; }

        public Override Override
        {
            get => _override;
            set
            {
                _override = value ?? new Override();
                _override.Changed += (sender, e) => ApplyOverride();
                ApplyOverride();
            }
        }

        public Appearance Appearance { get; } = new Appearance();

        public UltraTreeColumnSettings ColumnSettings { get; } = new UltraTreeColumnSettings();

        public ViewStyle ViewStyle { get; set; }

        public UltraTreeDisplayStyle DisplayStyle { get; set; }

        public new UIElementBorderStyle BorderStyle
        {
            // Any style but None reads back as Solid, so setting Rounded4 gives Solid, unlike
            // Infragistics, which gives back the style that was set.
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid;
            set => base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public Size ExpansionIndicatorSize { get; set; }

        public int ExpansionIndicatorPadding { get; set; }

        public Image ExpansionIndicatorImageCollapsed { get; set; }

        public Image ExpansionIndicatorImageExpanded { get; set; }

        public Image ExpansionIndicatorImageCollapsedHotTracked { get; set; }

        public Image ExpansionIndicatorImageExpandedHotTracked { get; set; }

        public string StyleSetName { get; set; }

        public UltraTreeNode ActiveNode
        {
            get => SelectedNode as UltraTreeNode;
            set => SelectedNode = value;
        }

        public UltraTreeNode GetNodeByKey(string key) => base.Nodes.Find(key, true).OfType<UltraTreeNode>().FirstOrDefault();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void RaiseAfterCheck(UltraTreeNode node) => AfterCheck?.Invoke(this, new NodeEventArgs(node));

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (e.Node is UltraTreeNode node)
            {
                if (node.Checked != (node.CheckedState == CheckState.Checked))
                {
                    node.SyncCheckedState();
                }
                RaiseAfterCheck(node);
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterActivate?.Invoke(this, new NodeEventArgs(e.Node as UltraTreeNode));
            var selections = new SelectedNodesCollection();
            if (e.Node is UltraTreeNode selected)
                selections.Add(selected);
            SelectedNodes.Clear();
            SelectedNodes.AddRange(selections);
            AfterSelect?.Invoke(this, new SelectEventArgs(selections));
        }

        internal void RaiseAfterSelect(SelectedNodesCollection selections)
        {
            var copy = new SelectedNodesCollection();
            copy.AddRange(selections);
            AfterSelect?.Invoke(this, new SelectEventArgs(copy));
        }

        public new event AfterNodeSelectEventHandler AfterSelect;

        public SelectedNodesCollection SelectedNodes { get; }

        public SelectionBehavior SelectionBehavior { get; set; }

        public UltraTreeNode GetNodeFromPoint(Point point) => GetNodeAt(point) as UltraTreeNode;

        private void ApplyOverride()
        {
            // Any style but Standard turns check boxes on, so Default and OptionButton show check
            // boxes too. In UltraTree only CheckBox and CheckBoxTriState do, and OptionButton
            // shows option buttons.
            CheckBoxes = _override.NodeStyle != NodeStyle.Standard;
            if (_override.ItemHeight > 0)
            {
                ItemHeight = _override.ItemHeight;
            }
        }
    }
}

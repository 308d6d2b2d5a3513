/*
 * Shows report parts in a check box tree and lets the user reorder them and toggle their
 * visibility. Each node is keyed by the string form of its Guid, and node ids are parsed back from
 * that string whenever the tree reports an event or is queried. The presenter drives the view: it
 * adds and colours nodes, swaps them, activates a node and sets which move buttons are enabled.
 * Every check, activation and button click is forwarded straight back to the presenter, so the
 * tree itself holds no ordering or visibility logic.
 */
namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Gardavik.Elements.Presenters.Plugin;
    using Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView;

    public partial class ReportSettingsTreeView : UserControl, IReportSettingsTreeView
    {
        /// <summary>
        /// Every event handler below forwards to this field, so SetPresenter must be called before
        /// the user can interact with the tree.
        /// </summary>
        private ReportSettingsTreePresenter _reportSettingsTreePresenter;

        public ReportSettingsTreeView()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so it replaces the empty style set name assigned
            // there.
            checkBoxTreeViewControlSettings.StyleSetName = "ReportSettingsTree";
        }

        public void SetPresenter(ReportSettingsTreePresenter presenter)
        {
            _reportSettingsTreePresenter = presenter;
        }

        public void ClearSettingsTree()
        {
            checkBoxTreeViewControlSettings.DeleteAllNodes();
        }

        /// <summary>
        /// Node text is black only when the node has settings and is highlighted, gray otherwise. A
        /// non-null parent id must already exist in the tree as a node, since it is looked up by
        /// its string key.
        /// </summary>
        public void AddSettingsTreeNode(Guid nodeId, string caption, Guid? parentNodeId, bool hasSettings, bool isVisibilityIndicator, bool reportPartIsShown, bool nodeIsHighlighted)
        {
            var textColor = GetTextColor(hasSettings, nodeIsHighlighted);

            if (parentNodeId != null)
            {
                checkBoxTreeViewControlSettings.CreateChildNode(parentNodeId.Value.ToString(), nodeId.ToString(), caption, isVisibilityIndicator, reportPartIsShown, textColor);
                // Expanding the parent after each child is added keeps newly added children
                // visible.
                checkBoxTreeViewControlSettings.ExpandNode(parentNodeId.Value.ToString());
            }
            else
            {
                checkBoxTreeViewControlSettings.CreateNode(nodeId.ToString(), caption, isVisibilityIndicator, reportPartIsShown, textColor);
            }
        }

        public void HighlightNode(Guid nodeId, bool nodeHasSettings, bool nodeIsHighlighted)
        {
            var textColor = GetTextColor(nodeHasSettings, nodeIsHighlighted);
            checkBoxTreeViewControlSettings.SetTextColor(nodeId.ToString(), textColor);
        }

        /// <summary>
        /// A null id stands for the root, so it returns the top-level nodes. Otherwise it returns
        /// the children of the given node, in tree order, as Guids parsed from their keys.
        /// </summary>
        public IEnumerable<Guid> GetChildNodes(Guid? nodeId)
        {
            if (nodeId == null)
            {
                return checkBoxTreeViewControlSettings.GetTopNodes().Select(Guid.Parse);
            }

            var key = nodeId.Value.ToString();
            return checkBoxTreeViewControlSettings.GetChildNodes(key).Select(Guid.Parse);
        }

        public void SwapNodes(Guid activeNodeId, Guid otherNodeId)
        {
            checkBoxTreeViewControlSettings.SwapNodes(activeNodeId.ToString(), otherNodeId.ToString());
        }

        /// <summary>
        /// Whether moving up or down is allowed is decided by the caller; this method only applies
        /// it to the buttons.
        /// </summary>
        public void ActivateNode(Guid nodeId, bool enableMoveUp, bool enableMoveDown)
        {
            checkBoxTreeViewControlSettings.ActivateNode(nodeId.ToString());
            ultraButtonMoveUp.Enabled = enableMoveUp;
            ultraButtonMoveDown.Enabled = enableMoveDown;
        }

        private void CheckBoxTreeViewControlSettingsOnChecked(object sender, CheckTreeNodeEventArgs e)
        {
            // The key is the Guid.ToString string created in AddSettingsTreeNode, so parsing it
            // recovers the original node id.
            Guid key = Guid.Parse(e.Key);
            _reportSettingsTreePresenter.HandleNodeCheckChange(key, e.CheckBoxSelected);
        }

        /// <summary>
        /// Returns the colour for the text in the tree view node.
        /// </summary>
        /// <param name="hasSettings">indicates if settings are available.</param>
        /// <param name="nodeIsHighlighted">indicates if node is highlighted.</param>
        /// <returns>Returns the colour to use for the node text in the tree view.</returns>
        private static Color GetTextColor(bool hasSettings, bool nodeIsHighlighted)
        {
            // Black for highlighted items that have settings, gray for all others.
            return hasSettings && nodeIsHighlighted ? Color.Black : Color.Gray;
        }

        private void CheckBoxTreeViewControlSettingsOnActivated(object sender, CheckTreeNodeEventArgs e)
        {
            Guid key = Guid.Parse(e.Key);
            _reportSettingsTreePresenter.ActivateNode(key);
        }

        private void UltraButtonMoveUpOnClick(object sender, EventArgs e)
        {
            _reportSettingsTreePresenter.MoveUpActiveNode();
        }

        private void UltraButtonMoveDownOnClick(object sender, EventArgs e)
        {
            _reportSettingsTreePresenter.MoveDownActiveNode();
        }

        private void UltraButtonResetPositionOnClick(object sender, EventArgs e)
        {
            _reportSettingsTreePresenter.ResetPosition();
        }

        private void UltraButtonResetVisibilityOnClick(object sender, EventArgs e)
        {
            _reportSettingsTreePresenter.ResetVisibility();
        }
    }
}

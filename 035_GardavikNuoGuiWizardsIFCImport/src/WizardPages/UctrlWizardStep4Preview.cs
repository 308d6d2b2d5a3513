/*
 * Preview page of the IFC import wizard. LoadData places the shared IFC view panel in this page,
 * loads the geometry and fills the tree from the agent's structure info. Selecting tree nodes
 * gathers their element ids and hands them to the view's presenter and to
 * IFCImportData.IdSelection. A right click records the node under the pointer, and the context
 * menu commands act on that node.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Gardavik.Elements.Common;
using Gardavik.Elements.ExternalSystems.IFC.Import;
using Gardavik.Elements.Views.Forms;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.IFCImport.WizardPages
{
    public partial class UctrlWizardStep4Preview : UctrlWizardStepBase
    {
        private IFCImportData IFCImportData             => WizardDataObject as IFCImportData;

        public UctrlWizardStep4Preview()
        {
            InitializeComponent();
            treeviewImport.ContextMenu = new ContextMenu();
            treeviewImport.ContextMenu.MenuItems.Add("Select only spaces", SelectIfcSpaces);
            treeviewImport.ContextMenu.MenuItems.Add("Collapse All", CollapseAll);
            treeviewImport.ContextMenu.MenuItems.Add("Expand All", ExpandAll);
        }

        /// <summary>
        /// Adds every node named "ifcSpace" from the GetNodeList result of the right-clicked node
        /// to the tree's selection.
        /// </summary>
        void SelectIfcSpaces(object sender, EventArgs e)
        {
            if (_nodeAtPoint != null)
            {
                var spaces = IFCTreeviewNode.GetNodeList(_nodeAtPoint as IFCTreeviewNode)
                                            .Where(node => node.Name == "ifcSpace")
                                            .Select(node => (UltraTreeNode)node)
                                            .ToList();

                treeviewImport.SelectedNodes.AddRange(spaces, true);
            }
        }

        void CollapseAll(object sender, EventArgs e)
        {
            if (_nodeAtPoint != null)
            {
                _nodeAtPoint.CollapseAll();
            }
        }

        void ExpandAll(object sender, EventArgs e)
        {
            if (_nodeAtPoint != null)
            {
                _nodeAtPoint.ExpandAll();
            }
        }

        /// <summary>
        /// There is nothing to write back, because the id selection is already stored as nodes are
        /// selected.
        /// </summary>
        public override void SaveData(bool previous)
        {
        }

        public override void LoadData()
        {
            using (Cursors.WaitCursor.AsCurrent())
            {
                pnlIFCViewHolder.ClientArea.Controls.Add(IFCImportData.IFCPanel);

                IFCImportData.LoadBIMGeometry();

                var nodes = treeviewImport.Nodes;
                // Cleared first so a repeated LoadData does not append a second copy of the
                // structure.
                nodes.Clear();
                IFCTreeviewNode.PopulateNodes(IFCImportData.ImportAgent.StructureInfo, ref nodes);

                FormOk = true;
            }
        }

        private void TreeviewImportAfterSelect(object sender, SelectEventArgs e)
        {
            // Each newly selected node contributes the ids from its GetNodeList result, skipping
            // id 0. Overlapping selections can repeat an id, so the list is deduplicated next.
            var ids = e.NewSelections.Cast<UltraTreeNode>()
                       .SelectMany(node => IFCTreeviewNode.GetNodeList(node as IFCTreeviewNode).Where(innerNode => innerNode.Id != 0).Select(innerNode => innerNode.Id))
                       .ToList();

            ids = ids.Distinct().ToList();
            var ifcView = IFCImportData.IFCPanel;
            // The ids are stored in IdSelection even when the view has no presenter.
            ifcView.Presenter?.SetIdSelection(ids);
            IFCImportData.IdSelection = ids;
        }

        UltraTreeNode _nodeAtPoint;

        private void TreeviewImportMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var tree = (UltraTree)sender;
                // This is null when the right click lands outside any node, and the three menu
                // commands then do nothing.
                _nodeAtPoint = tree.GetNodeFromPoint(e.Location);
            }
        }
    }
}

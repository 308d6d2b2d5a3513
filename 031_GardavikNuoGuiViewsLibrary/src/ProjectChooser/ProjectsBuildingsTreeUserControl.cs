/*
 * Shows a project's versions and their buildings as a checkbox tree with three levels: a root
 * label, one node per version, and one node per building under its version. Setting Project
 * rebuilds the tree, expands it and sets the current version's first building to checked. On each
 * check, the AfterCheck handler first settles the states between a version and its buildings,
 * using the ignoreCheckChanged flag so that its own state changes do not re-enter it. It then
 * refills both selection lists from the tree and raises SelectionChanged. The getters return the
 * same list instances that are cleared and refilled on each check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.Views.Library.ProjectChooser
{
    public partial class ProjectsBuildingsTreeUserControl : UserControl
    {
        private Project project;
        /// <summary>
        /// Set only while UpdateCheckStates changes other nodes, so the AfterCheck events those
        /// changes raise return early instead of recursing into the list rebuild.
        /// </summary>
        private bool ignoreCheckChanged;
        /// <summary>
        /// The handler clears and refills these lists in place through the getters, so a list a
        /// caller obtained earlier reflects later checks.
        /// </summary>
        private List<ProjectVersion> selectedProjectVersions = new List<ProjectVersion>();
        private List<Building> selectedBuildings = new List<Building>();

        public ProjectsBuildingsTreeUserControl()
        {
            InitializeComponent();
        }

        public Project Project
        {
            get { return project; }
            set
            {
                project = value;
                FillTree();
            }
        }

        protected List<ProjectVersion> SelectedProjectVersions
        {
            get { return selectedProjectVersions; }
            set
            {
                // A null value or the same reference is ignored and raises nothing; only assigning
                // a different list raises SelectionChanged.
                if (value == null || selectedProjectVersions == value)
                {
                    return;
                }

                selectedProjectVersions = value;
                InvokeSelectionChanged();
            }
        }

        protected List<Building> SelectedBuildings
        {
            get { return selectedBuildings; }
            set
            {
                if (value == null || selectedBuildings == value)
                {
                    return;
                }

                selectedBuildings = value;
                InvokeSelectionChanged();
            }
        }

        public event EventHandler SelectionChanged;

        private void InvokeSelectionChanged()
        {
            // Copying to a local means an unsubscribe between the null test and the call cannot
            // leave a null delegate to invoke.
            EventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void treProjectsBuildings_AfterCheck(object sender, NodeEventArgs e)
        {
            if (ignoreCheckChanged)
            {
                return;
            }

            // Parent and child states are settled before the loop reads them, so the lists match
            // what the tree finally shows.
            UpdateCheckStates(e.TreeNode);
            SelectedBuildings.Clear();
            SelectedProjectVersions.Clear();

            // Nodes[0] is the root node that FillTree adds; its children are the version nodes,
            // and their children are the building nodes.
            UltraTreeNode childNode = treProjectsBuildings.Nodes[0];
            foreach (UltraTreeNode versionNode in childNode.Nodes)
            {
                // A version counts as selected when it is checked or indeterminate, so a version
                // with only some of its buildings checked is still listed.
                if (versionNode.CheckedState == CheckState.Checked || versionNode.CheckedState == CheckState.Indeterminate)
                {
                    SelectedProjectVersions.Add((ProjectVersion)versionNode.Tag);
                }
                foreach (UltraTreeNode buildingNode in versionNode.Nodes)
                {
                    if (buildingNode.CheckedState == CheckState.Checked || buildingNode.CheckedState == CheckState.Indeterminate)
                    {
                        SelectedBuildings.Add((Building)buildingNode.Tag);
                    }
                }
            }
            // Raised once per user check, after both lists are complete.
            InvokeSelectionChanged();
        }

        public List<Building> GetSelectedBuildings()
        {
            return SelectedBuildings;
        }

        public List<ProjectVersion> GetSelectedProjectVersions()
        {
            return SelectedProjectVersions;
        }

        public void SelectFirstBuildingOnCurrentProject()
        {
            if (Project == null || Project.CurrentProjectVersion == null)
            {
                return;
            }

            // This uses the same key that FillTree gave the version node. The first building is
            // checked only if that node exists and has at least one building.
            TreeNodesCollection childNodes = treProjectsBuildings.Nodes[0].Nodes;
            string currentVersionNodeKey = GetKeyByProjectVersion(Project.CurrentProjectVersion);
            if (childNodes.Exists(currentVersionNodeKey) && childNodes[currentVersionNodeKey].Nodes.Count > 0)
            {
                childNodes[currentVersionNodeKey].Nodes[0].CheckedState = CheckState.Checked;
            }
        }

        public void ExpandAll()
        {
            treProjectsBuildings.ExpandAll();
        }

        #region Populate tree

        private void FillTree()
        {
            // The tree is cleared before the null test, so a null Project leaves it empty.
            treProjectsBuildings.Nodes.Clear();
            if (Project == null)
            {
                return;
            }

            UltraTreeNode rootNode = treProjectsBuildings.Nodes.Add("", ProjectsBuildingsTreeUserControlResources.ProjectVersions);

            foreach (ProjectVersion projectVersion in Project.ProjectVersions)
            {
                // The current version's label gets a trailing " *" after its string form.
                string current = projectVersion.Equals(Project.CurrentProjectVersion) ? " *" : "";
                string value = string.Format("{0}{1}", projectVersion, current);

                UltraTreeNode versionNode = AddCheckNode(rootNode, projectVersion, GetKeyByProjectVersion(projectVersion), value, true);

                foreach (Building building in projectVersion.Buildings)
                {
                    // Here the label is omitted, so AddCheckNode uses the building's Name. The key
                    // joins the version key, ID and name: version key "5_A" with building 12
                    // "North" gives "5_A_12_North".
                    AddCheckNode(versionNode, building, string.Format("{0}_{1}", GetKeyByProjectVersion(projectVersion), building.ID + "_" + building.Name));
                }
            }

            // Expanding first means the building that gets checked is visible.
            ExpandAll();
            SelectFirstBuildingOnCurrentProject();
        }

        #endregion

        private void UpdateCheckStates(UltraTreeNode sourceNode)
        {
            ignoreCheckChanged = true;

            // Level 1 is a version node and level 2 a building node. Any other level, such as the
            // root, changes no other node.
            switch (sourceNode.Level)
            {
                case 1:         // projectVersion-node; only select/deselect all building-nodes; do NOT change the projectVersion-state itself
                    foreach (UltraTreeNode childNode in sourceNode.Nodes)
                    {
                        // An indeterminate version state is not pushed down, so its buildings keep
                        // their mixed states.
                        if (sourceNode.CheckedState != CheckState.Indeterminate)
                        {
                            childNode.CheckedState = sourceNode.CheckedState;
                        }
                    }
                    break;
                case 2:         // building-node; also select parent (projectVersion) node if all children are checked
                    UltraTreeNode parentNode = sourceNode.Parent;
                    if (parentNode.Nodes.Count > 0)
                    {
                        // Indeterminate children add to nrNodes but to neither tally, which forces
                        // the parent to indeterminate. With 3 buildings, 3 checked gives Checked,
                        // 0 checked gives Unchecked, and 2 checked gives Indeterminate.
                        int nrChecked = 0, nrUnChecked = 0, nrNodes = 0;
                        foreach (UltraTreeNode node in parentNode.Nodes)
                        {
                            switch (node.CheckedState)
                            {
                                case CheckState.Indeterminate:
                                    break;
                                case CheckState.Unchecked:
                                    nrUnChecked++;
                                    break;
                                case CheckState.Checked:
                                    nrChecked++;
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                            nrNodes++;
                        }
                        if (nrChecked == nrNodes)
                        {
                            parentNode.CheckedState = CheckState.Checked;
                        }
                        else if (nrUnChecked == nrNodes)
                        {
                            parentNode.CheckedState = CheckState.Unchecked;
                        }
                        else
                        {
                            parentNode.CheckedState = CheckState.Indeterminate;
                        }
                    }
                    break;
            }
            // Cleared once propagation is done, so the next user check is handled normally.
            ignoreCheckChanged = false;
        }

        static UltraTreeNode AddCheckNode(UltraTreeNode rootNode, DomainModel.Library.DomainObject.DomainObject domainObject, string key)
        {
            return AddCheckNode(rootNode, domainObject, key, "");
        }

        static UltraTreeNode AddCheckNode(UltraTreeNode rootNode, DomainModel.Library.DomainObject.DomainObject domainObject, string key, string value)
        {
            return AddCheckNode(rootNode, domainObject, key, value, false);
        }

        /// <summary>
        /// An empty label is replaced by the Name of a named domain object. A key that already
        /// exists under rootNode adds nothing and returns null. The Tag holds the domain object
        /// that the AfterCheck handler casts back.
        /// </summary>
        static UltraTreeNode AddCheckNode(UltraTreeNode rootNode, DomainModel.Library.DomainObject.DomainObject domainObject, string key, string value, bool triState)
        {
            if (value == "" && domainObject is DomainModel.Components.NamedDomainObject)
            {
                value = ((DomainModel.Components.NamedDomainObject)domainObject).Name;
            }

            if (!rootNode.Nodes.Exists(key))
            {
                UltraTreeNode childNode = rootNode.Nodes.Add(key, value);
                childNode.Tag = domainObject;
                childNode.Override.NodeStyle = NodeStyle.CheckBox;
                childNode.Override.NodeAppearance = null;
                childNode.Override.ExpandedNodeAppearance = null;

                return childNode;
            }
            return null;
        }

        static string GetKeyByProjectVersion(ProjectVersion version)
        {
            // Builds a key from the version's ID and ProjectVersionData.Version, so ID 5 with
            // version "A" gives "5_A". FillTree and SelectFirstBuildingOnCurrentProject both use
            // it, so their lookups match.
            return string.Format("{0}_{1}", version.ID, version.ProjectVersionData.Version);
        }
    }
}

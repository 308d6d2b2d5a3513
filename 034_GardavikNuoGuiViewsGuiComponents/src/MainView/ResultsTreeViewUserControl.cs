/*
 * Shows a tree of result entries for one result type (3D visualisation, charts, tables, reports,
 * or a dashboard that nests all four) and reports what the user picks through the ShowForm event.
 * Setting ResultType rebuilds the tree from the current project version and then restores the
 * dashboard's checked and collapsed keys from UserSettings. A branch is only built when its
 * calculation module is both used by the project and licensed. ProjectManager model and licence
 * changes trigger the same rebuild, marshalled to the UI thread. A static InitGuardian flag stops
 * the expand and collapse handlers from recording changes the code itself makes during a rebuild
 * or settings load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.MdiChild;
using Gardavik.NuoGui.Views.Library.Results;
using Appearance = Infragistics.Win.Appearance;

namespace Gardavik.NuoGui.Views.GuiComponents.MainView
{
    public partial class ResultsTreeViewUserControl : UserControl
    {
        /// <summary>
        /// Starts at the enum's default value; the setter only rebuilds when the value differs, so
        /// the first assignment must differ from that default to build anything.
        /// </summary>
        private ResultType resultType;
        /// <summary>
        /// Appearances use image keys rather than images, resolved against imageListNodes, whose
        /// key names are set in InitializeComponent.
        /// </summary>
        private readonly Appearance appFolder = new Appearance();
        private readonly Appearance appOpenFolder = new Appearance();
        private readonly Appearance appFile = new Appearance();
        /// <summary>
        /// While true, AfterActivate does not raise ShowForm; it is set only around the automatic
        /// activation at the end of a rebuild.
        /// </summary>
        private bool silentActivation = false;

        /// <summary>
        /// Static, so every instance of this control shares one initializing flag.
        /// </summary>
        private static readonly InitGuardian _initGuardian = new InitGuardian();

        #region Nested type: InitGuardian

        /// <summary>
        /// Used as `using (_initGuardian.Start())`: Start raises the flag and returns the same
        /// instance, and Dispose lowers it when the block ends, even on an early return or
        /// exception. It is a single flag, not a counter, so the first Dispose clears it.
        /// </summary>
        private class InitGuardian : IDisposable
        {
            private bool _initializing;

            internal InitGuardian()
            {
                IsInitializing = false;
            }

            public InitGuardian Start()
            {
                IsInitializing = true;
                return this;
            }

            public bool IsInitializing
            {
                get { return _initializing; }
                set { _initializing = value; }
            }

            #region IDisposable Members

            public void Dispose()
            {
                IsInitializing = false;
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// Gives each appearance one of the image keys set on imageListNodes.
        /// </summary>
        public ResultsTreeViewUserControl()
        {
            InitializeComponent();

            appOpenFolder.Image = "openfolder.png";
            appFolder.Image = "folder.png";
            appFile.Image = "file_new.png";

            // In design mode there is no project or container to subscribe to, so the
            // ProjectManager events are only hooked up at run time; Dispose unhooks them.
            if (!OperationInfoBase.IsInDesignMode)
            {
                ProjectManager.ModelChanged += ProjectManager_ModelChanged;
                ProjectManager.LicensedModulesChanged += ProjectManager_LicensedModulesChanged;
            }

            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
        }


        /// <summary>
        /// Resolved from the container on every access, so each read of DashboardCheckedItems or
        /// DashboardCollapsedItems goes through a fresh lookup.
        /// </summary>
        protected UserSettings UserSettings
        {
            get { return ServiceLocator.Container.Resolve<UserSettings>(); }
        }

        public ResultType ResultType
        {
            get { return resultType; }
            set
            {
                // Assigning the current value again is a no-op, so the tree is not rebuilt and the
                // help keyword stays as it is.
                if (resultType != value)
                {
                    // store result type for later calls
                    resultType = value;
                    UpdateTreeView();
                    // Must follow UpdateTreeView because LoadSettings finds nodes by key and
                    // removes stored keys it cannot find; run against an old or empty tree, it
                    // would prune valid entries.
                    LoadSettings();
                    // Picks the help topic for F1 on this control; any type not listed, Dashboard
                    // included, falls back to the general results page.
                    switch (resultType)
                    {
                        case ResultType.Charts:
                            helpProvider1.SetHelpKeyword(this, "Documents/grafieken.htm");
                            break;
                        case ResultType.Dashboard:
                            helpProvider1.SetHelpKeyword(this, "Documents/dashboard.htm");
                            break;
                        case ResultType.Reports:
                            helpProvider1.SetHelpKeyword(this, "Documents/plattetekstrapportage.htm");
                            break;
                        case ResultType.Tables:
                            helpProvider1.SetHelpKeyword(this, "Documents/tabellen.htm");
                            break;
                        case ResultType.ThreeDVisualisation:
                            helpProvider1.SetHelpKeyword(this, "Documents/3dvisualisaties.htm");
                            break;
                        default:
                            helpProvider1.SetHelpKeyword(this, "Documents/resultaten2.htm");
                            break;
                    }

                }
            }
        }

        #region Events

        /// <summary>
        /// Subscribers get the node involved and whether a view should be created (after a
        /// dashboard check change) or updated (after activation).
        /// </summary>
        public delegate void NodeEventHandler(object sender, NodeEventHandlerEventArgs e);

        public event NodeEventHandler ShowForm;

        #endregion

        #region Event Handlers

        /// <summary>
        /// Only the dashboard shows checkboxes, so other result types ignore check changes.
        /// </summary>
        private void mainTree_AfterCheck(object sender, NodeEventArgs e)
        {
            if (ResultType == ResultType.Dashboard)
            {
                // Keeps DashboardCheckedItems free of duplicates: a key is added only if absent
                // and removed only if present.
                if (e.TreeNode.CheckedState == CheckState.Checked)
                {
                    if (!UserSettings.DashboardCheckedItems.Contains(e.TreeNode.Key))
                    {
                        UserSettings.DashboardCheckedItems.Add(e.TreeNode.Key);
                    }
                }
                else
                {
                    if (UserSettings.DashboardCheckedItems.Contains(e.TreeNode.Key))
                    {
                        UserSettings.DashboardCheckedItems.Remove(e.TreeNode.Key);
                    }
                }

                // Raised for both checking and unchecking, always with CreateView.
                InvokeShowForm(new NodeEventHandlerEventArgs(e.TreeNode, ResultsViewType.CreateView));
            }
        }

        /// <summary>
        /// While a rebuild calls ExpandAll, this returns early; otherwise every expand done by the
        /// code would remove the user's stored collapsed keys.
        /// </summary>
        private void mainTree_AfterExpand(object sender, NodeEventArgs e)
        {
            if (_initGuardian.IsInitializing)
                return;

            // Collapse state is recorded whatever the ResultType, though LoadSettings only
            // restores it for the dashboard.
            if (UserSettings.DashboardCollapsedItems.Contains(e.TreeNode.Key))
            {
                UserSettings.DashboardCollapsedItems.Remove(e.TreeNode.Key);
            }
        }

        private void mainTree_AfterCollapse(object sender, NodeEventArgs e)
        {
            // Returning here keeps LoadSettings, which collapses nodes by setting Expanded to
            // false, from writing back the keys it just read.
            if (_initGuardian.IsInitializing)
                return;

            if (!UserSettings.DashboardCollapsedItems.Contains(e.TreeNode.Key))
            {
                UserSettings.DashboardCollapsedItems.Add(e.TreeNode.Key);
            }
        }

        private void mainTree_AfterActivate(object sender, NodeEventArgs e)
        {
            // Dashboard views are driven by checkboxes instead. A null node means activation was
            // cleared, for example by SetActiveNode with an empty key, and silentActivation hides
            // the automatic activation after a rebuild.
            if (!silentActivation && ResultType != ResultType.Dashboard && e.TreeNode != null)
            {
                InvokeShowForm(new NodeEventHandlerEventArgs(e.TreeNode, ResultsViewType.UpdateView));
            }
        }

        private void ProjectManager_LicensedModulesChanged(object sender, EventArgs e)
        {
            // Only the tree is rebuilt here; LoadSettings is not called.
            UpdateTreeView();
        }

        private void ProjectManager_ModelChanged(object sender, ModelChangedEventArgs e)
        {
            // Only changes whose property path contains both "ProjectUses" and "Calculation"
            // rebuild the tree; all other model changes are ignored.
            if (e.PropertyPath.Contains("ProjectUses") && e.PropertyPath.Contains("Calculation"))
            {
                UpdateTreeView();
            }
        }

        #endregion

        /// <summary>
        /// Copying the delegate to a local first means an unsubscribe between the null check and
        /// the call cannot leave a null handler to invoke.
        /// </summary>
        private void InvokeShowForm(NodeEventHandlerEventArgs e)
        {
            NodeEventHandler handler = ShowForm;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// ProjectManager events may be raised off the UI thread; Invoke runs the rebuild
        /// synchronously on the thread that owns the control.
        /// </summary>
        private void UpdateTreeView()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateTreeViewGuiThread));
                return;
            }
            UpdateTreeViewGuiThread();
        }

        private void UpdateTreeViewGuiThread()
        {
            // The guard covers the whole rebuild, including the early return, so Expand events
            // from ExpandAll below are not recorded.
            using (_initGuardian.Start())
            {
                var projectVersion = ProjectManager.CurrentProjectVersion;
                // With no project loaded, or ResultType None, the existing nodes are left
                // untouched.
                if (projectVersion == null || ResultType == ResultType.None) return;

                // Captured before Clear removes the node, so later code compares it by Key rather
                // than by reference.
                var selectedNode = mainTree.ActiveNode;

                mainTree.Nodes.Clear();

                CalculationModuleType modules = projectVersion.Settings.UsedModules;
                var availableModules = ProjectManager.LicensedModules;
                // A module counts only when set in both the project's UsedModules and the licensed
                // set. Example: used Basso|Balans and licensed Basso gives hasBaso true and
                // hasBalans false.
                var hasBaso = ((modules & CalculationModuleType.Basso) == CalculationModuleType.Basso)
                              && ((availableModules & CalculationModuleType.Basso) ==
                                  CalculationModuleType.Basso);

                var hasBalans = ((modules & CalculationModuleType.Balans) == CalculationModuleType.Balans)
                                && ((availableModules & CalculationModuleType.Balans) ==
                                    CalculationModuleType.Balans);

                var hasInkoop = ((modules & CalculationModuleType.Inkoop) == CalculationModuleType.Inkoop)
                                && ((availableModules & CalculationModuleType.Inkoop) ==
                                    CalculationModuleType.Inkoop);

                var hasFinancial = ((modules & CalculationModuleType.Financial) ==
                                    CalculationModuleType.Financial)
                                   && ((availableModules & CalculationModuleType.Financial) ==
                                       CalculationModuleType.Financial);

                var hasEpg = ((modules & CalculationModuleType.Epg) == CalculationModuleType.Epg)
                             && ((availableModules & CalculationModuleType.Epg) ==
                                 CalculationModuleType.Epg);

                #region First Level

                // One root node per result type; any type not listed, Dashboard included, gets the
                // "dashboard" root.
                UltraTreeNode firstLevel;
                switch (ResultType)
                {
                    case ResultType.ThreeDVisualisation:
                        firstLevel = mainTree.Nodes.Add("3d", ResultsTreeViewUserControlResources.ThreeDVisualisation);
                        break;
                    case ResultType.Charts:
                        firstLevel = mainTree.Nodes.Add("charts", ResultsTreeViewUserControlResources.Charts);
                        break;
                    case ResultType.Tables:
                        firstLevel = mainTree.Nodes.Add("tables", ResultsTreeViewUserControlResources.Tables);
                        break;
                    case ResultType.Reports:
                        firstLevel = mainTree.Nodes.Add("reports", ResultsTreeViewUserControlResources.Reports);
                        break;
                    default:
                        firstLevel = mainTree.Nodes.Add("dashboard", ResultsTreeViewUserControlResources.Dashboard);
                        break;
                }

                #endregion

                #region Second Level

                // 3d Visualisation
                UltraTreeNode secondLevel = firstLevel;
                // For the dashboard each section gets its own child under the root; for
                // single-type trees the section's entries hang directly off the root.
                if (ResultType == ResultType.Dashboard)
                {
                    secondLevel = secondLevel.Nodes.Add("3d", ResultsTreeViewUserControlResources.ThreeDVisualisation);
                }
                // For any other single type this whole 3D branch is skipped.
                if (ResultType == ResultType.Dashboard || ResultType == ResultType.ThreeDVisualisation)
                {
                    UltraTreeNode node3d = secondLevel;
                    AddNode(node3d, "3d_input", ResultsTreeViewUserControlResources.Input);

                    if (hasBaso)
                        AddNode(node3d, "3d_heat_loss", ResultsTreeViewUserControlResources.HeatLoss);

                    if (hasBalans)
                        AddNode(node3d, "3d_cooling_load", ResultsTreeViewUserControlResources.CoolingNeed);

                    if (hasInkoop)
                        AddNode(node3d, "3d_building_simulation", ResultsTreeViewUserControlResources.BuildingSimulation);
                    if (hasEpg)
                        AddNode(node3d, "3d_epg", ResultsTreeViewUserControlResources.Epg);

                    #region Level 3

                    // 3d Visualisation
                    UltraTreeNode node3dInput = secondLevel.Nodes["3d_input"];
                    AddNode(node3dInput, "3d_input_templates", ResultsTreeViewUserControlResources.RoomTemplates);

                    // Central installation appears when any of Inkoop, Basso or Epg is active;
                    // below it, Generation additionally needs Inkoop.
                    if (hasInkoop || hasBaso || hasEpg)
                        AddNode(node3dInput, "3d_input_central_installation",
                            ResultsTreeViewUserControlResources.CentralInstallation);

                    #region Level 4

                    // 3d Visualisation

                    UltraTreeNode node3dInputTemplates = secondLevel.Nodes["3d_input"].Nodes["3d_input_templates"];
                    AddNode(node3dInputTemplates, "3d_input_templates_organisation",
                        ResultsTreeViewUserControlResources.OrganisationTemplatePerRoom,
                        new ResultsInfo(GeometryResultsType.OrganisationTemplatePerRoom));
                    AddNode(node3dInputTemplates, "3d_input_templates_ventilation",
                        ResultsTreeViewUserControlResources.VentilationTemplatePerRoom,
                        new ResultsInfo(GeometryResultsType.VentilationTemplatePerRoom));
                    AddNode(node3dInputTemplates, "3d_input_templates_emission",
                        ResultsTreeViewUserControlResources.EmissionTemplatePerRoom,
                        new ResultsInfo(GeometryResultsType.EmissionTemplatePerRoom));
                    AddNode(node3dInputTemplates, "3d_input_templates_architectural",
                        ResultsTreeViewUserControlResources.ArchitecturalTemplatePerRoom,
                        new ResultsInfo(GeometryResultsType.ArchitecturalTemplatePerRoom));
                    AddNode(node3dInputTemplates, "3d_input_templates_room_requirements",
                        ResultsTreeViewUserControlResources.RoomRequirementsTemplatePerRoom,
                        new ResultsInfo(GeometryResultsType.RoomRequirementsTemplatePerRoom));

                    if (hasInkoop || hasBaso || hasEpg)
                    {
                        UltraTreeNode node3dInputCentralInstalation = secondLevel.Nodes["3d_input"].Nodes[
                            "3d_input_central_installation"];

                        if (hasInkoop)
                            AddNode(node3dInputCentralInstalation, "3d_input_central_installation_generation",
                                ResultsTreeViewUserControlResources.Generation,
                                new ResultsInfo(GeometryResultsType.Generation));
                        AddNode(node3dInputCentralInstalation, "3d_input_central_installation_distribution",
                            ResultsTreeViewUserControlResources.Distribution,
                            new ResultsInfo(GeometryResultsType.Distribution));
                        AddNode(node3dInputCentralInstalation, "3d_input_central_installation_ahu",
                            ResultsTreeViewUserControlResources.AHU, new ResultsInfo(GeometryResultsType.AHU));
                    }

                    // Each lookup below sits under the same flag as the AddNode that created its
                    // parent, so the key always exists when indexed.
                    if (hasBaso)
                    {
                        UltraTreeNode node3dHeatLoss = secondLevel.Nodes["3d_heat_loss"];
                        AddNode(node3dHeatLoss, "3d_heat_loss_power", ResultsTreeViewUserControlResources.PowerPerRoom,
                            new ResultsInfo(GeometryResultsType.HeatLossPerRoom));
                    }
                    if (hasBalans)
                    {
                        UltraTreeNode node3dCoolingLoad = secondLevel.Nodes["3d_cooling_load"];
                        AddNode(node3dCoolingLoad, "3d_cooling_load_power",
                            ResultsTreeViewUserControlResources.PowerPerRoom,
                            new ResultsInfo(GeometryResultsType.CoolingLoadPerRoom));
                    }

                    if (hasInkoop)
                    {
                        UltraTreeNode node3dBuildingSimulation = secondLevel.Nodes["3d_building_simulation"];
                        AddNode(node3dBuildingSimulation, "3d_building_simulation_to",
                            ResultsTreeViewUserControlResources.ETPerRoom,
                            new ResultsInfo(GeometryResultsType.ETPerRoom));
                        AddNode(node3dBuildingSimulation, "3d_building_simulation_max_power",
                            ResultsTreeViewUserControlResources.PeakOutputPerRoom,
                            new ResultsInfo(GeometryResultsType.PeakLoadPerRoom));
                        AddNode(node3dBuildingSimulation, "3d_building_simulation_installed_power",
                            ResultsTreeViewUserControlResources.InstalledPowerPerRoom,
                            new ResultsInfo(GeometryResultsType.InstalledCapacityPerRoom));
                        AddNode(node3dBuildingSimulation, "3d_building_simulation_energy_need",
                            ResultsTreeViewUserControlResources.EnergyNeedPerRoom,
                            new ResultsInfo(GeometryResultsType.EnergyNeedPerRoom));
                        // The building-simulation node is disabled after its four children are
                        // added.
                        node3dBuildingSimulation.Enabled = false;
                    }

                    #endregion

                    #endregion
                }
                // Charts

                UltraTreeNode secondLevelChart = firstLevel;
                // Same layout as the 3D section: a "charts" child under the dashboard root,
                // otherwise the root itself.
                if (ResultType == ResultType.Dashboard)
                {
                    secondLevelChart = secondLevelChart.Nodes.Add("charts",
                        ResultsTreeViewUserControlResources.Charts);
                }
                if (ResultType == ResultType.Dashboard || ResultType == ResultType.Charts)
                {
                    UltraTreeNode nodeChart = secondLevelChart;
                    AddNode(nodeChart, "charts_input", ResultsTreeViewUserControlResources.Input);
                    if (hasInkoop)
                    {
                        AddNode(nodeChart, "charts_buildingsimulation",
                            ResultsTreeViewUserControlResources.BuildingSimulation);
                    }
                    if (hasFinancial)
                    {
                        AddNode(nodeChart, "charts_financial", ResultsTreeViewUserControlResources.Financial);
                    }

                    #region Level 3

                    if (hasInkoop)
                    {
                        UltraTreeNode nodeChartBSim = secondLevelChart.Nodes["charts_buildingsimulation"];
                        AddNode(nodeChartBSim, "charts_buildingsimulation_atg",
                            ResultsTreeViewUserControlResources.ALVChart, new ResultsInfo(ChartType.ALVChart));
                        AddNode(nodeChartBSim, "charts_buildingsimulation_load",
                            ResultsTreeViewUserControlResources.LoadDurationCurve,
                            new ResultsInfo(ChartType.LoadDurationCurve));
                        AddNode(nodeChartBSim, "charts_buildingsimulation_energy_demand",
                            ResultsTreeViewUserControlResources.EnergyDemandProfile,
                            new ResultsInfo(ChartType.EnergyDemandProfile));
                        AddNode(nodeChartBSim, "charts_buildingsimulation_daily_graphs",
                            ResultsTreeViewUserControlResources.DailyGraphs, new ResultsInfo(ChartType.DailyGraphs));
                        AddNode(nodeChartBSim, "charts_buildingsimulation_frequency_temperatures",
                            ResultsTreeViewUserControlResources.FrequencyTemperatures,
                            new ResultsInfo(ChartType.FrequencyTemperatures));
                        AddNode(nodeChartBSim, "charts_buildingsimulation_productivity",
                            ResultsTreeViewUserControlResources.Productivity,
                            new ResultsInfo(ChartType.Productivity));
                    }

                    // "charts_input" is added unconditionally above, so this lookup always
                    // succeeds within this branch.
                    UltraTreeNode nodeChartUseful = secondLevelChart.Nodes["charts_input"];
                    AddNode(nodeChartUseful, "charts_input_opaque_transparent",
                        ResultsTreeViewUserControlResources.SurfaceRatioOpaqueTransparent,
                        new ResultsInfo(ChartType.SurfaceRatioOpaqueTransparentPerRoom));
                    AddNode(nodeChartUseful, "charts_input_type_construction",
                        ResultsTreeViewUserControlResources.SurfaceRatioPerConstructionType,
                        new ResultsInfo(ChartType.SurfaceRatioPerConstructionType));
                    AddNode(nodeChartUseful, "charts_input_usage_surface",
                        ResultsTreeViewUserControlResources.GrossNettUsageSurface,
                        new ResultsInfo(ChartType.GrossNettUsageSurfacePerRoom));

                    if (hasFinancial)
                    {
                        UltraTreeNode nodeChartFinancial = secondLevelChart.Nodes["charts_financial"];
                        // The financial chart labels are literal strings, not resource entries
                        // like the other labels.
                        AddNode(nodeChartFinancial, "charts_financial_investment", "Investering",
                            new ResultsInfo(ChartType.FinanceInvestment));
                        AddNode(nodeChartFinancial, "charts_financial_maintenance", "Onderhoud",
                            new ResultsInfo(ChartType.FinanceMaintenance));
                        AddNode(nodeChartFinancial, "charts_financial_lifespancosts", "Levensloopkosten",
                            new ResultsInfo(ChartType.FinanceLifespanCosts));
                        AddNode(nodeChartFinancial, "charts_financial_costdevelopment", "Kostenverloop",
                            new ResultsInfo(ChartType.FinanceCostProgress));
                    }

                    #endregion
                }
                // Tables

                UltraTreeNode secondLevelTable = firstLevel;
                if (ResultType == ResultType.Dashboard)
                {
                    secondLevelTable = secondLevelTable.Nodes.Add("tables",
                        ResultsTreeViewUserControlResources.Tables);
                }
                if (ResultType == ResultType.Dashboard || ResultType == ResultType.Tables)
                {
                    UltraTreeNode nodeTable = secondLevelTable;
                    // The input table is always added; the other tables follow their module flags.
                    AddNode(nodeTable, "tables_input", ResultsTreeViewUserControlResources.RoomStatInput,
                        new ResultsInfo(SpreadSheetType.RoomStatInput));

                    if (hasBaso)
                        AddNode(nodeTable, "tables_heat_loss", ResultsTreeViewUserControlResources.RoomStatHeatLoss,
                            new ResultsInfo(SpreadSheetType.RoomStatHeatLoss));

                    if (hasBalans)
                        AddNode(nodeTable, "tables_cooling_load",
                            ResultsTreeViewUserControlResources.RoomStatCoolingNeed,
                            new ResultsInfo(SpreadSheetType.RoomStatCoolingLoad));

                    if (hasInkoop)
                    {
                        AddNode(nodeTable, "tables_temperature_statistics",
                            ResultsTreeViewUserControlResources.TemperatureStatistics,
                            new ResultsInfo(SpreadSheetType.StatisticsTemperatureRoomTables));
                        AddNode(nodeTable, "tables_energy_statistics",
                            ResultsTreeViewUserControlResources.EnergyStatistics,
                            new ResultsInfo(SpreadSheetType.StatisticsEnergyRoomTables));
                    }
                }

                // Reports

                UltraTreeNode secondLevelReport = firstLevel;
                if (ResultType == ResultType.Dashboard)
                {
                    secondLevelReport = secondLevelReport.Nodes.Add("reports",
                        ResultsTreeViewUserControlResources.Reports);
                }
                if (ResultType == ResultType.Dashboard || ResultType == ResultType.Reports)
                {
                    UltraTreeNode nodeReport = secondLevelReport;
                    // Each report node's ResultsInfo is built from the module type rather than a
                    // chart or sheet type. With none of these four modules active, the reports
                    // node has no children and so becomes a leaf.
                    if (hasBaso)
                    {
                        AddNode(nodeReport, "reports_heat_loss", ResultsTreeViewUserControlResources.HeatLoss,
                            new ResultsInfo(CalculationModuleType.Basso));
                    }

                    if (hasBalans)
                    {
                        AddNode(nodeReport, "reports_cooling_load",
                            ResultsTreeViewUserControlResources.CoolingNeed,
                            new ResultsInfo(CalculationModuleType.Balans));
                    }

                    if (hasInkoop)
                    {
                        AddNode(nodeReport, "reports_building_simulation",
                            ResultsTreeViewUserControlResources.BuildingSimulation,
                            new ResultsInfo(CalculationModuleType.Inkoop));
                    }
                    if (hasEpg)
                    {
                        AddNode(nodeReport, "reports_epg", ResultsTreeViewUserControlResources.Epg,
                            new ResultsInfo(CalculationModuleType.Epg));
                    }
                }

                #endregion
                // Expands everything first; LoadSettings later collapses only the stored dashboard
                // keys.
                mainTree.ExpandAll(ExpandAllType.Always);
                
                // The dashboard turns leaves into checkboxes; other types get folder and file
                // icons.
                if (ResultType == ResultType.Dashboard)
                {
                    CreateCheckboxes(mainTree.Nodes);
                }
                else
                {
                    CreateFolder(mainTree.Nodes);
                }
                // Reports are never activated automatically; every other type activates its first
                // leaf.
                if (ResultType != ResultType.Reports)
                {
                    TreeNodesCollection tree = mainTree.Nodes;
                    // Follows the first child down until reaching a node with no children; the
                    // loop runs at least once because a root was always added. Example for Charts:
                    // charts, then charts_input, then charts_input_opaque_transparent.
                    while (tree.Count > 0)
                    {
                        tree = tree[0].Nodes;
                    }
                    // The empty collection's parent is the leaf itself.
                    UltraTreeNode firstLeafNode = tree.ParentNode;

                    // If that same key was active before the rebuild, its view is already shown,
                    // so the activation is made silent and no UpdateView is raised.
                    if (selectedNode != null && selectedNode.Key == firstLeafNode.Key)
                    {
                        silentActivation = true;
                    }
                    mainTree.ActiveNode = tree.ParentNode;
                    mainTree.ActiveNode.Selected = true;
                    // Reset right after, so later user activations raise ShowForm again.
                    silentActivation = false;
                }
            }
        }

        /// <summary>
        /// Recursive.
        /// Set nodeapperance on each node/childnode of parameter nodes(treenodes)
        /// </summary>
        /// <param name="nodes"></param>
        private void CreateFolder(TreeNodesCollection nodes)
        {
            // Nodes with children get the closed and open folder images and are walked
            // recursively; leaves get the file image. For a Reports tree with no modules, the root
            // itself is a leaf and shows as a file.
            foreach (UltraTreeNode child in nodes)
            {
                child.Override.NodeStyle = NodeStyle.Standard;
                if (child.GetNodeCount(false) > 0)
                {
                    child.Override.NodeAppearance = appFolder;
                    child.Override.ExpandedNodeAppearance = appOpenFolder;
                    CreateFolder(child.Nodes);
                }
                else
                {
                    child.Override.NodeAppearance = appFile;
                }
            }
        }

        /// <summary>
        /// An empty or null key clears the active node. An unknown key is ignored, and so is the
        /// node that is already active. Activating a new node raises AfterActivate and so ShowForm,
        /// except on the dashboard.
        /// </summary>
        public void SetActiveNode(string nodeKey)
        {
            if (string.IsNullOrEmpty(nodeKey))
            {
                mainTree.ActiveNode = null;
                return;
            }

            UltraTreeNode node = mainTree.GetNodeByKey(nodeKey);
            if (node != null && mainTree.ActiveNode != node)
            {
                mainTree.ActiveNode = node;
                node.Selected = true;
            }
        }

        public string ActiveNodeKey
        {
            // Returns null when nothing is active.
            get { return mainTree.ActiveNode != null ? mainTree.ActiveNode.Key : null; }
        }

        public ResultsInfo ActiveResultsInfo
        {
            // Nodes added through AddNode carry a ResultsInfo, with grouping nodes getting
            // ResultsInfo.Empty; root and dashboard section nodes are added directly and have a
            // null Tag, so this also returns null for them.
            get { return mainTree.ActiveNode == null ? null : (ResultsInfo) mainTree.ActiveNode.Tag; }
        }

        /// <summary>
        /// Recursive.
        /// Give nodes without childnodes a checkbox and remove their nodeappearance
        /// </summary>
        /// <param name="nodes"></param>
        private static void CreateCheckboxes(TreeNodesCollection nodes)
        {
            // Only leaves get a checkbox and lose their images; parent nodes keep whatever style
            // they have.
            foreach (UltraTreeNode child in nodes)
            {
                if (child.GetNodeCount(false) > 0)
                {
                    CreateCheckboxes(child.Nodes);
                }
                else
                {
                    child.Override.NodeStyle = NodeStyle.CheckBox;
                    child.Override.NodeAppearance = null;
                    child.Override.ExpandedNodeAppearance = null;
                }
            }
        }

        private static UltraTreeNode AddNode(UltraTreeNode parentNode, string key, string text)
        {
            // Grouping nodes that open no result are tagged with ResultsInfo.Empty rather than
            // null.
            return AddNode(parentNode, key, text, ResultsInfo.Empty);
        }

        private static UltraTreeNode AddNode(UltraTreeNode parentNode, string key, string text, ResultsInfo tag)
        {
            UltraTreeNode node = parentNode.Nodes.Add(key, text);
            node.Tag = tag;
            return node;
        }

        /// <summary>
        /// Only the dashboard restores state here; for other types this only raises and clears the
        /// guard.
        /// </summary>
        public void LoadSettings()
        {
            using (_initGuardian.Start())
            {
                if (ResultType == ResultType.Dashboard)
                {
                    //load checked items
                    var noItems = new List<string>(); // keys without a node in the tree

                    foreach (string itemKey in UserSettings.DashboardCheckedItems)
                    {
                        UltraTreeNode node = mainTree.GetNodeByKey(itemKey);
                        if (node != null)
                        {
                            node.CheckedState = CheckState.Checked;
                        }
                        else
                        {
                            noItems.Add(itemKey);
                        }
                    }

                    foreach (string noItem in noItems)
                    {
                        UserSettings.DashboardCheckedItems.Remove(noItem);
                    }

                    // The same list is reused for the collapsed keys, so it is emptied between the
                    // two passes.
                    noItems.Clear();

                    // load collapsed values
                    foreach (string itemKey in UserSettings.DashboardCollapsedItems)
                    {
                        UltraTreeNode node = mainTree.GetNodeByKey(itemKey);
                        if (node != null)
                        {
                            // Runs under the guard, so AfterCollapse does not re-record the key
                            // being restored.
                            node.Expanded = false;
                        }
                        else
                        {
                            noItems.Add(itemKey);
                        }
                    }

                    foreach (string noItem in noItems)
                    {
                        UserSettings.DashboardCollapsedItems.Remove(noItem);
                    }
                }
            }
        }

        #region Helpers

        /// <summary>
        /// Resolved from the container on each access; Dispose relies on this to reach the same
        /// manager for unsubscribing.
        /// </summary>
        protected ProjectManager ProjectManager
        {
            get { return ServiceLocator.Container.Resolve<ProjectManager>(); }
        }

        /// <summary>
        /// Also detaches the ProjectManager event handlers, so a disposed control is no longer
        /// rebuilt on model or licence changes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                ProjectManager.ModelChanged -= ProjectManager_ModelChanged;
                ProjectManager.LicensedModulesChanged -= ProjectManager_LicensedModulesChanged;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

/*
 * Drives the main window's navigation bar. It builds six fixed groups of tree views and fills them
 * with built-in nodes whose keys match entries in a table of user-control descriptions. It also
 * hands itself to a NavigationBarItemManager, which can add further items through the public node
 * methods. Node visibility is recomputed from module licensing, user settings and exposed-data
 * usage at start-up and whenever module info or navigation items change. Clicking a built-in node,
 * or receiving a LaunchItemEvent, publishes the matching description as a LaunchNativeItemEvent,
 * while MDI tab and activation events push the selection back into the trees. InitView must run
 * once before any event can reach the handlers, and Dispose removes the subscriptions and releases
 * the child presenters and bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.Navigation;
using DomainLibraryObject = Gardavik.NuoGui.DomainModel.Library.DomainObject.DomainObject;
using UserSettings = Gardavik.Elements.Config.UserSettings;

namespace Gardavik.NuoGui.Presenters.GuiComponents.MainView
{
    /// <summary>
    /// Owns one ExplorerTreeViewPresenter per navigation group and routes every node operation to
    /// the group that holds the key. A key is located by asking each group in turn, and the create
    /// methods refuse a key that any group already holds. Because of that, a key added through this
    /// class lives in at most one group, and the group lookups can stop at the first match.
    /// </summary>
    public class NavigationBarPresenter : Presenter<INavigationBarView>, INavigationBarPresenter
    {
        /// <summary>
        /// Priorities handed to the tree presenters when nodes are created. The two Results nodes
        /// get the fixed values 1000 and 2000. Every other built-in node gets 4000 plus an offset,
        /// so Principal is created with 4020. Nodes added through the public overloads without a
        /// priority get int.MaxValue.
        /// </summary>
        private const int ParentNodeCalculationPriority = 1000;
        private const int ParentNodeDashboardPriority = 2000;
        private const int ParentNodeModulePriority = 4000;
        /// <summary>
        /// Icons are copied into new Bitmap instances that this presenter owns. Each of these five
        /// fields is disposed in Dispose, so they must not be handed to code that disposes them as
        /// well.
        /// </summary>
        private readonly Bitmap _bmpCalculate = new Bitmap(NavigationBarPresenterResources.calculate.ToBitmap());
        private readonly Bitmap _bmpDashboard = new Bitmap(NavigationBarPresenterResources.PerformanceDashboard.ToBitmap());
        private readonly Bitmap _bmp3D = new Bitmap(NavigationBarPresenterResources.Select_Rooms.ToBitmap());
        private readonly Bitmap _bmpGraph = new Bitmap(NavigationBarPresenterResources.GraphResults.ToBitmap());
        private readonly Bitmap _bmpTable = new Bitmap(NavigationBarPresenterResources.table.ToBitmap());
        private readonly EventAggregator _eventAggregator;
        /// <summary>
        /// Filled only by CreateExplorerTreeViewGroup during InitView. Every later method indexes
        /// it by group id, so any call that reaches a group lookup before InitView, or passes an
        /// unknown group key, throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, ExplorerTreeViewPresenter> _explorerTreeViewPresentersDictionary = new Dictionary<string, ExplorerTreeViewPresenter>();
        private readonly ModuleHostProvider _moduleHostProvider;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly IProjectManager _projectManager;
        private readonly UserSettings _userSettings;
        /// <summary>
        /// Built-in node descriptions, each stored under the same string that is passed as its id,
        /// so the key and UserControlInformation.Id agree. The display text comes from resources,
        /// several entries have a null text, and some HeatLoss, CoolingNeed and BuildingSimulation
        /// entries join two resource strings with a space. A repeated key in this initializer would
        /// throw ArgumentException while the presenter is being constructed. The stored instances
        /// are mutated by LaunchNode on every launch.
        /// </summary>
        private readonly Dictionary<string, UserControlInformation> _userControlInformationDictionary = new Dictionary<string, UserControlInformation>
        {
            { "ProjectData", CreateUserControlInfo("ProjectData", NavigationBarPresenterResources.ProjectData, typeof(Gardavik.NuoGui.DomainModel.ProjectManagementModel.Project)) },
            { "Principal", CreateUserControlInfo("Principal", NavigationBarPresenterResources.Principal, typeof(Gardavik.NuoGui.DomainModel.ProjectManagementModel.Principal)) },
            { "Consultant", CreateUserControlInfo("Consultant", NavigationBarPresenterResources.Consultant, typeof(Gardavik.NuoGui.DomainModel.ProjectManagementModel.Consultant)) },
            { "ProjectSettings", CreateUserControlInfo("ProjectSettings", NavigationBarPresenterResources.ProjectSettings , typeof(Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel.ProjectSettings)) },
            { "Variants", CreateUserControlInfo("Variants", NavigationBarPresenterResources.Variants) },
            { "Environment", CreateUserControlInfo("Environment", NavigationBarPresenterResources.Environment, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel.Environment)) },
            { "Calendar", CreateUserControlInfo("Calendar", NavigationBarPresenterResources.Calendar, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.CalendarModel.CalendarData)) },
            { "Materials", CreateUserControlInfo("Materials", NavigationBarPresenterResources.Materials, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.MaterialData)) },
            { "Constructions", CreateUserControlInfo("Constructions", NavigationBarPresenterResources.Constructions, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionData)) },
            { "IhgPersons", CreateUserControlInfo("IhgPersons", NavigationBarPresenterResources.IhgPersons, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel.IhgPersonsData)) },
            { "IhgEquipment", CreateUserControlInfo("IhgEquipment", NavigationBarPresenterResources.IhgEquipement, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel.IhgEquipmentData)) },
            { "IhgLighting", CreateUserControlInfo("IhgLighting", NavigationBarPresenterResources.IhgLighting, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel.IhgLightingData)) },
            { "TimeScheduleInstallation", CreateUserControlInfo("TimeScheduleInstallation", NavigationBarPresenterResources.TimeScheduleInstallation, typeof(Gardavik.NuoGui.DomainModel.GeneralModel.ScheduleData<Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.OperationMode>)) },
            { "TimeScheduleOrganisation", CreateUserControlInfo("TimeScheduleOrganisation", NavigationBarPresenterResources.TimeScheduleOrganisation, typeof(Gardavik.NuoGui.DomainModel.GeneralModel.ScheduleData<Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction>)) },
            { "TimeScheduleHourCount", CreateUserControlInfo("TimeScheduleHourCount", NavigationBarPresenterResources.TimeScheduleHourCount, typeof(Gardavik.NuoGui.DomainModel.GeneralModel.ScheduleData<bool>)) },
            { "PhotoVoltaic", CreateUserControlInfo("PhotoVoltaic", NavigationBarPresenterResources.PhotoVoltaic, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.PhotoVoltaicOnlyData)) },
            { "SolarCollector", CreateUserControlInfo("SolarCollector", NavigationBarPresenterResources.SolarCollector, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.SolarCollectorData)) },
            { "Generation", CreateUserControlInfo("Generation", NavigationBarPresenterResources.Generation, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.GenerationData)) },
            { "Distribution", CreateUserControlInfo("Distribution", NavigationBarPresenterResources.Distribution, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.DistributionNetData)) },
            { "DistributionDhw", CreateUserControlInfo("DistributionDhw", NavigationBarPresenterResources.DistributionDhw, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.DistributionDhwData)) },
            { "AirHandling", CreateUserControlInfo("AirHandling", NavigationBarPresenterResources.AirHandlingUnit, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.AhuData)) },
            { "RoomRequirements", CreateUserControlInfo("RoomRequirements", NavigationBarPresenterResources.RoomRequirements, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel.RoomRequirementsData)) },
            { "Organisation", CreateUserControlInfo("Organisation", NavigationBarPresenterResources.Organisation, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel.OrganisationData)) },
            { "Architectural", CreateUserControlInfo("Architectural", NavigationBarPresenterResources.Architectural, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ArchitecturalData)) },
            { "Ventilation", CreateUserControlInfo("Ventilation", NavigationBarPresenterResources.Ventilation, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel.VentilationData)) },
            { "Emission", CreateUserControlInfo("Emission", NavigationBarPresenterResources.Emission, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionData)) },
            { "EmissionDhw", CreateUserControlInfo("EmissionDhw", NavigationBarPresenterResources.EmissionDhw, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDhwData)) },
            { "BuildingRequirements", CreateUserControlInfo("BuildingRequirements", NavigationBarPresenterResources.BuildingRequirements, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsData)) },
            { "BuildingControl", CreateUserControlInfo("BuildingControl", NavigationBarPresenterResources.BuildingControl, typeof(Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel.BuildingControlData)) },
            { "BuildingsRooms", CreateUserControlInfo("BuildingsRooms", NavigationBarPresenterResources.BuildingsRooms) },
            { "Buildings", CreateUserControlInfo("Buildings", NavigationBarPresenterResources.Buildings) },
            { "Zones", CreateUserControlInfo("Zones", NavigationBarPresenterResources.Zones) },
            { "Rooms", CreateUserControlInfo("Rooms", NavigationBarPresenterResources.Rooms) },
            { "BuildingParts", CreateUserControlInfo("BuildingParts", NavigationBarPresenterResources.BuildingParts) },
            { "PhotoVoltaicPanels", CreateUserControlInfo("PhotoVoltaicPanels", NavigationBarPresenterResources.PVPanels) },
            { "ThermalBridges", CreateUserControlInfo("ThermalBridges", NavigationBarPresenterResources.ThermalBridges) },
            { "RoomThermostat", CreateUserControlInfo("RoomThermostat", NavigationBarPresenterResources.RoomThermostat) },
            { "CalculationControlPanel", CreateUserControlInfo("CalculationControlPanel", NavigationBarPresenterResources.CalculationControlPanel) },
            { "KpiDashboard", CreateUserControlInfo("KpiDashboard", NavigationBarPresenterResources.KpiDashboard) },
            { "Action_C476CE4F-5FA2-475B-A5EE-68AAD2553FD9", CreateUserControlInfo("Action_C476CE4F-5FA2-475B-A5EE-68AAD2553FD9", null) },
            { "Action_4D48F318-CB7F-4F12-87B6-240610D27559", CreateUserControlInfo("Action_4D48F318-CB7F-4F12-87B6-240610D27559", null) },
            { "Action_3DDE22CC-D25A-462D-92DC-FE76F3E024F8", CreateUserControlInfo("Action_3DDE22CC-D25A-462D-92DC-FE76F3E024F8", null) },
            { "Action_128524F1-CE55-43D0-A163-F68E83FE7E58", CreateUserControlInfo("Action_128524F1-CE55-43D0-A163-F68E83FE7E58", NavigationBarPresenterResources.RoomRequirementsTemplatePerRoom) },
            { "Action_668FF415-8244-4B01-966A-C44FD8613E3D", CreateUserControlInfo("Action_668FF415-8244-4B01-966A-C44FD8613E3D", NavigationBarPresenterResources.OrganizationTemplatePerRoom) },
            { "Action_2D637D94-40C2-478F-944F-0B26D5589D9B", CreateUserControlInfo("Action_2D637D94-40C2-478F-944F-0B26D5589D9B", NavigationBarPresenterResources.ArchitecturalTemplatePerRoom) },
            { "Action_80DE4495-81F1-4CD1-95BD-82753E44EC81", CreateUserControlInfo("Action_80DE4495-81F1-4CD1-95BD-82753E44EC81", NavigationBarPresenterResources.VentilationTemplatePerRoom) },
            { "Action_A2B853D3-70F7-4FBF-9C83-799FF836289C", CreateUserControlInfo("Action_A2B853D3-70F7-4FBF-9C83-799FF836289C", NavigationBarPresenterResources.EmissionTemplatePerRoom) },
            { "Action_EA7664C1-F86E-4619-89BD-1E7B4C20C960", CreateUserControlInfo("Action_EA7664C1-F86E-4619-89BD-1E7B4C20C960", NavigationBarPresenterResources.EmissionDhwTemplatePerRoom) },
            { "Action_CBBDE1BE-09CB-4255-8609-06CA81CA2CEF", CreateUserControlInfo("Action_CBBDE1BE-09CB-4255-8609-06CA81CA2CEF", NavigationBarPresenterResources.AhuPerRoom) },
            { "Action_46F4C943-211A-4C27-8EA7-2A101806CE0A", CreateUserControlInfo("Action_46F4C943-211A-4C27-8EA7-2A101806CE0A", null) },
            { "Action_EA7C767F-298B-48D4-B3CD-2C5FCB2CCBBE", CreateUserControlInfo("Action_EA7C767F-298B-48D4-B3CD-2C5FCB2CCBBE", null) },
            { "Action_6F262DDD-5777-43BC-8553-416C413FAF88", CreateUserControlInfo("Action_6F262DDD-5777-43BC-8553-416C413FAF88", null) },
            { "Action_165614D7-EEE3-4729-9198-DB0B60C3896A", CreateUserControlInfo("Action_165614D7-EEE3-4729-9198-DB0B60C3896A", null) },
            { "Action_053F57CE-4065-49DA-874F-14B1CABCD0EF", CreateUserControlInfo("Action_053F57CE-4065-49DA-874F-14B1CABCD0EF", null) },
            { "Action_A7CB7568-7E14-4106-B6CF-BDFB76337A89", CreateUserControlInfo("Action_A7CB7568-7E14-4106-B6CF-BDFB76337A89", null) },
            { "Action_40AEFFF6-B50A-42AD-B9A2-DFB7C9C82885", CreateUserControlInfo("Action_40AEFFF6-B50A-42AD-B9A2-DFB7C9C82885", null) },
            { "Action_92E8F5AC-26EC-4E3F-B97C-FBB51249A594", CreateUserControlInfo("Action_92E8F5AC-26EC-4E3F-B97C-FBB51249A594", NavigationBarPresenterResources.HeatLoss + " " + NavigationBarPresenterResources.Rtf) },
            { "Action_D8C8E5CD-DE6A-4B9A-B93E-51A2023140FA", CreateUserControlInfo("Action_D8C8E5CD-DE6A-4B9A-B93E-51A2023140FA", NavigationBarPresenterResources.HeatLoss + " " + NavigationBarPresenterResources.Txt) },
            { "Action_6E18FD41-4F46-4E88-963A-2CF155DC691C", CreateUserControlInfo("Action_6E18FD41-4F46-4E88-963A-2CF155DC691C", NavigationBarPresenterResources.CoolingNeed + " " + NavigationBarPresenterResources.Rtf) },
            { "Action_B9AE72C3-3A08-4E5B-9384-E0F007186E9A", CreateUserControlInfo("Action_B9AE72C3-3A08-4E5B-9384-E0F007186E9A", NavigationBarPresenterResources.CoolingNeed + " " + NavigationBarPresenterResources.Txt) },
            { "Action_F0FCB559-1C9E-452E-99D7-32CE9F866B74", CreateUserControlInfo("Action_F0FCB559-1C9E-452E-99D7-32CE9F866B74", NavigationBarPresenterResources.BuildingSimulation + " " + NavigationBarPresenterResources.Rtf) },
            { "Action_4CB75762-723B-4A7D-8923-94B3C0560393", CreateUserControlInfo("Action_4CB75762-723B-4A7D-8923-94B3C0560393", NavigationBarPresenterResources.BuildingSimulation + " " + NavigationBarPresenterResources.Txt) }
        };
        /// <summary>
        /// Set once by Dispose; InitView checks it, and it keeps the cleanup from running a second
        /// time.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// True only while MdiTabActivatedEventHandler is changing the active group. During that
        /// time ViewActiveGroupChanged skips its clear-and-launch logic, so activating a tab cannot
        /// trigger another launch.
        /// </summary>
        private bool _inProcessOfMdiTabActivation;
        /// <summary>
        /// Makes InitView a one-shot call, because a second run would add the same groups and nodes
        /// again.
        /// </summary>
        private bool _isViewInitialized;
        /// <summary>
        /// Given this presenter through Init during InitView, reset when calculation module info
        /// changes, and disposed with the presenter.
        /// </summary>
        private readonly NavigationBarItemManager _navigationBarItemManager;

        /// <summary>
        /// Public entry point that builds its own NavigationBarItemManager from the framework items
        /// and then forwards everything to the internal constructor.
        /// </summary>
        public NavigationBarPresenter(INavigationBarView view,
                                      UserSettings userSettings,
                                      EventAggregator eventAggregator,
                                      IProjectManager projectManager,
                                      PluginModuleInfoContainer moduleInfoContainer,
                                      ModuleHostProvider moduleHostProvider,
                                      ReadOnlyObservableCollection<IFrameworkItem> frameworkItems,
                                      FrameworkItemMethodProvider frameworkItemMethodProvider)
            : this(view,
                   userSettings,
                   eventAggregator,
                   projectManager,
                   moduleInfoContainer,
                   moduleHostProvider,
                   CreateNavigationBarItemManager(frameworkItems, eventAggregator, frameworkItemMethodProvider))
        {
        }

        /// <summary>
        /// A static helper is needed because a constructor initializer can only pass expressions,
        /// and the manager must exist before the chained constructor runs.
        /// </summary>
        private static NavigationBarItemManager CreateNavigationBarItemManager(ReadOnlyObservableCollection<IFrameworkItem> frameworkItems, EventAggregator eventAggregator, FrameworkItemMethodProvider frameworkItemMethodProvider)
        {
            return new NavigationBarItemManager(frameworkItems, eventAggregator, frameworkItemMethodProvider);
        }

        /// <summary>
        /// Init of NavigationBar
        /// </summary>
        /// <param name="view">The implementation of INavigationBarView.</param>
        /// <param name="userSettings">The global properties class description.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="projectManager">The class with the project data.</param>
        /// <param name="moduleInfoContainer">The container class with the module info description.</param>
        /// <param name="moduleHostProvider">The class manged the instantiate NUO views</param>
        /// <param name="navigationBarItemManager">The class for controlling the navigation bar items.</param>
        internal NavigationBarPresenter(INavigationBarView view,
                                        UserSettings userSettings,
                                        EventAggregator eventAggregator,
                                        IProjectManager projectManager,
                                        PluginModuleInfoContainer moduleInfoContainer,
                                        ModuleHostProvider moduleHostProvider,
                                        NavigationBarItemManager navigationBarItemManager)
            : base(view)
        {
            // Only stores the dependencies. The view is not touched, and no events are subscribed,
            // until InitView.
            _userSettings = userSettings;
            _eventAggregator = eventAggregator;
            _projectManager = projectManager;
            _moduleInfoContainer = moduleInfoContainer;
            _moduleHostProvider = moduleHostProvider;
            _navigationBarItemManager = navigationBarItemManager;
        }

        /// <summary>
        /// Called after GUI is loaded. Build the ExplorerBar and create all the bar items
        /// </summary>
        /// <exception cref="InvalidOperationException">This exception is throw is the method are called twice.</exception>
        /// <exception cref="ObjectDisposedException">This object has already been Disposed.</exception>
        public override void InitView()
        {
            // The disposed check comes before the initialized check, so a disposed presenter
            // always reports ObjectDisposedException even if it was initialized earlier.
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // Groups must come first, because node creation indexes the group dictionary by group
            // key and would throw KeyNotFoundException for a missing group.
            InitializeExplorerBarGroups();
            InitializeExplorerBarItems();
            // The manager is initialized after the built-in nodes exist, so any nodes it creates
            // through CreateTreeViewNode are checked against the full set of built-in keys for
            // duplicates.
            InitializeNavigationBarItemManager();

            // Visibility can only be applied once every built-in node exists, because each
            // SetNodeVisibility call names a group and a node key directly.
            UpdateVisibilityExplorerBarItems();

            // Subscribing last means no external event or group change can reach a handler while
            // the groups and nodes are still being built.
            SubscribeToExternalEvents();

            _isViewInitialized = true;
        }

        /// <summary>The handler for the event MdiTabActivatedEvent</summary>
        /// <param name="userControlInformation">The information about the current user control.</param>
        internal void MdiTabActivatedEventHandler(UserControlInformation userControlInformation)
        {
            // Raised before the active group changes, so that an ActiveGroupChanged raised by the
            // view during this assignment is ignored by ViewActiveGroupChanged instead of clearing
            // the selection and launching a node.
            _inProcessOfMdiTabActivation = true;

            // A tab whose id matches no node, for example a control that was never added to the
            // bar, gives null and leaves the navigation bar untouched.
            string group = GetGroupOfNode(userControlInformation.Id);

            if (group != null)
            {
                View.ActiveGroup = group;
                // The group is activated first and the node is selected afterwards, so the
                // selection lands in the tree that is now visible.
                _explorerTreeViewPresentersDictionary[group].SelectedNode = userControlInformation.Id;
            }

            _inProcessOfMdiTabActivation = false;
        }

        /// <summary>The handler for the event MdiTabClosingEvent when a MDI are won the state close.</summary>
        /// <param name="userControlInformation">The information about the current user control.</param>
        private void MdiTabClosingEventHandler(UserControlInformation userControlInformation)
        {
            // Only clears the selection in the owning tree. The active group stays as it is, and
            // unknown ids are ignored.
            string group = GetGroupOfNode(userControlInformation.Id);

            if (group != null)
            {
                _explorerTreeViewPresentersDictionary[group].DeselectNode = userControlInformation.Id;
            }
        }

        /// <summary>The handler for the event ActivateItemEvent.</summary>
        /// <param name="info">Information about the activation.</param>
        /// <exception cref="ArgumentNullException">Information is null</exception>
        internal void ActivateItemEventHandler(ActivateItemInfo info)
        {
            // A null payload is rejected before the lookup, because info.Key is read right after
            // this check.
            if (info is null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            string group = GetGroupOfNode(info.Key);

            if (group != null)
            {
                // Deactivation only clears the node in its own tree and never switches groups.
                // Activation switches to the node's group and then selects the node.
                if (info.Deactivate)
                {
                    _explorerTreeViewPresentersDictionary[group].DeselectNode = info.Key;
                }
                else
                {
                    // This path does not set the activation flag, so any ActiveGroupChanged that
                    // this assignment raises is handled by ViewActiveGroupChanged in full.
                    View.ActiveGroup = group;
                    _explorerTreeViewPresentersDictionary[group].SelectedNode = info.Key;
                }
            }
        }

        /// <summary>The handler for the event that the CalculationModuleInfo in the container has been changed.</summary>
        /// <param name="moduleInfoPayload">The payload.</param>
        private void CalculationModuleInfoChangedEventHandler(CalculationModuleInfoPayload moduleInfoPayload)
        {
            // Visibility is recomputed before the manager resets its items, so the built-in nodes
            // already reflect the new module state when the managed items are rebuilt.
            UpdateVisibilityExplorerBarItems();
            _navigationBarItemManager.ResetNavigationItems();
        }

        /// <summary>The handler for the event that the navigation bar should be updated.</summary>
        private void UpdateNavigationBarItemsEventHandler(string type)
        {
            // Only the built-in node visibility is refreshed here. Unlike the module-info handler,
            // the item manager is not reset.
            UpdateVisibilityExplorerBarItems();
        }

        /// <summary>Handle the event to Enabled the explorer bar groups</summary>
        /// <param name="enable">Information to active or deactivate the explorer bar groups.</param>
        internal void EnabledNavigationBarGroupsEventHandler(bool enable)
        {
            // The whole group area and each group's tree view are switched together, so no tree
            // stays enabled while the bar is disabled, or the other way round.
            View.EnabledExplorerBarGroups = enable;

            foreach (KeyValuePair<string, ExplorerTreeViewPresenter> keyValuePair in _explorerTreeViewPresentersDictionary)
            {
                keyValuePair.Value.EnabledTreeView = enable;
            }
        }

        /// <summary>The event handler for the event launch item.</summary>
        /// <param name="information">The information for the launchItem event.</param>
        private void LaunchItemEventHandler(LaunchItemInformation information)
        {
            // Forwards the tab and library-item options from the event to LaunchNode. A key that
            // is not in the built-in table publishes nothing.
            LaunchNode(information.Key, information.UserControlInNewTab, information.CurrentLibraryItem);
        }

        /// <summary>Event handler for when the navigation bar group has been changed.</summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments for the event.</param>
        private void ViewActiveGroupChanged(object sender, NavigationGroupEventArgs e)
        {
            // When the group change comes from tab activation, the selection set by
            // MdiTabActivatedEventHandler is kept and nothing is launched.
            if (!_inProcessOfMdiTabActivation)
            {
                // Clears the selection in the newly shown group, so that a node picked there
                // earlier does not stay highlighted.
                _explorerTreeViewPresentersDictionary[e.Key].SelectedNode = null;

                // The Results group is excluded from the automatic open, so switching to it never
                // starts the first result view on its own.
                if (_userSettings.OpenFirstMenuItem && e.Key != "Results")
                {
                    _explorerTreeViewPresentersDictionary[e.Key].SelectFirstNode();
                    // Launches whatever the tree reports as selected after SelectFirstNode.
                    // LaunchNode publishes only when that key is in the built-in table.
                    LaunchNode(_explorerTreeViewPresentersDictionary[e.Key].SelectedNode);
                }
            }
        }

        /// <summary>
        /// Creates the view-side group, wraps it in a child presenter, initializes that presenter,
        /// and only then registers it under the id. Dictionary.Add throws ArgumentException if the
        /// same group id is created twice.
        /// </summary>
        private void CreateExplorerTreeViewGroup(string id, string text, Image largeImage, Image smallImage)
        {
            var explorerTreeView = View.CreateExplorerTreeViewGroup(id, text, largeImage, smallImage);
            var explorerTreeViewPresenter = CreateChild<ExplorerTreeViewPresenter>(explorerTreeView);
            explorerTreeViewPresenter.InitView();
            _explorerTreeViewPresentersDictionary.Add(id, explorerTreeViewPresenter);
        }

        /// <summary>
        /// Built-in nodes without their own icon get a fresh copy of the template icon for each
        /// node.
        /// </summary>
        private void CreateTreeViewNode(string groupKey, string key, int priority)
        {
            CreateTreeViewNode(groupKey, key, new Bitmap(NavigationBarPresenterResources.Template.ToBitmap()), priority);
        }

        /// <summary>
        /// Resolves the built-in key to its description for the node text and id. A key missing
        /// from the table throws KeyNotFoundException. Clicks on these nodes go to
        /// TreeViewNodeAction.
        /// </summary>
        private void CreateTreeViewNode(string groupKey, string key, Bitmap bitmap, int priority)
        {
            var info = _userControlInformationDictionary[key];
            CreateTreeViewNode(groupKey, info.Id, info.Text, bitmap, TreeViewNodeAction, priority);
        }

        /// <summary>Adds a node to the tree view. </summary>
        /// <remarks>Create a node on the tree view of the navigation bar.</remarks>
        /// <param name="groupKey">          The group an item should be created in.</param>
        /// <param name="key">               The key to the node.</param>
        /// <param name="name">              The text for the node.</param>
        /// <param name="image">             The image for the node.</param>
        /// <param name="action">            The callback method that is called when the node is clicked.</param>
        public void CreateTreeViewNode(string groupKey, string key, string name, Image image, Action<string> action)
        {
            // Nodes created without a priority get int.MaxValue, the highest value any node here
            // can receive.
            CreateTreeViewNode(groupKey, key, name, image, action, int.MaxValue);
        }

        /// <summary>Adds a node to the tree view. </summary>
        /// <remarks>Create a node on the tree view of the navigation bar.</remarks>
        /// <param name="groupKey">          The group an item should be created in.</param>
        /// <param name="key">               The key to the node.</param>
        /// <param name="name">              The text for the node.</param>
        /// <param name="image">             The image for the node.</param>
        /// <param name="action">            The callback method that is called when the node is clicked.</param>
        /// <param name="priority">          The items priority.</param>
        public void CreateTreeViewNode(string groupKey, string key, string name, Image image, Action<string> action, int priority)
        {
            // The duplicate check runs over every group, not just the target one, so a key already
            // shown in Tools cannot be added to Results either.
            string group = GetGroupOfNode(key);

            if (group != null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "A node with the same key has already been added to the group tree view [{0}].", group));
            }

            // Indexing by groupKey throws KeyNotFoundException for a group that
            // InitializeExplorerBarGroups did not create.
            _explorerTreeViewPresentersDictionary[groupKey].CreateNode(key, name, image, action, priority);
        }

        /// <summary>Adds a child-node to a parent node in the tree view. </summary>
        /// <remarks>Create a child-node to a parent-node on the tree view of the navigation bar.</remarks>
        public void CreateTreeViewChildNode(string groupKey, string parentKey, string key, string name, Image image, Action<string> action)
        {
            // Same int.MaxValue default as the top-level overload, applied to a child node.
            CreateTreeViewChildNode(groupKey, parentKey, key, name, image, action, int.MaxValue);
        }

        /// <summary>Adds a child-node to a parent node in the tree view. </summary>
        /// <remarks>Create a child-node to a parent-node on the tree view of the navigation bar.</remarks>
        /// <param name="groupKey">          The group an item should be created in.</param>
        /// <param name="parentKey">         The key to the parent node.</param>
        /// <param name="key">               The key to the node.</param>
        /// <param name="name">              The text for the node.</param>
        /// <param name="image">             The image for the node.</param>
        /// <param name="action">            The callback method that is called when the node is clicked.</param>
        /// <param name="priority">          The items priority.</param>
        public void CreateTreeViewChildNode(string groupKey, string parentKey, string key, string name, Image image, Action<string> action, int priority)
        {
            // Only the new child key is checked for duplicates here. The parent key is passed
            // straight to the owning group's presenter.
            string group = GetGroupOfNode(key);

            if (group != null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "A node with the same key has already been added to the group tree view [{0}].", group));
            }

            // The parent must be in the group named by groupKey, because the child is created by
            // that group's presenter alone.
            _explorerTreeViewPresentersDictionary[groupKey].CreateChildNode(parentKey, key, name, image, action, priority);
        }

        /// <summary>Deletes a node from the tree view. </summary>
        /// <remarks>Deletes a node on the tree view of the navigation bar.</remarks>
        /// <param name="key">               The key to the node.</param>
        /// <exception cref="ArgumentException">A node with the key has no group.</exception>
        public void DeleteNode(string key)
        {
            // The group is looked up from the key, so callers do not need to know which group
            // holds the node. An unknown key throws ArgumentException.
            string group = GetGroupOfNode(key);

            if (group == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "A node with the key [{0}] has no group.", key));
            }

            // The node is removed only from the group that GetGroupOfNode found, which for keys
            // added through this class is the only one that can hold it.
            _explorerTreeViewPresentersDictionary[group].DeleteNode(key);
        }

        /// <summary>Set a node name from the tree view. </summary>
        /// <remarks>Sets node name on the tree view.</remarks>
        /// <param name="key">               The key to the node.</param>
        /// <param name="name">              The name for the node.</param>
        /// <exception cref="ArgumentException">A node with the key has no group.</exception>
        public virtual void SetNodeName(string key, string name)
        {
            // Same lookup-then-delegate pattern as DeleteNode, and it throws ArgumentException for
            // a key that no group holds.
            string group = GetGroupOfNode(key);

            if (group == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "A node with the key [{0}] has no group.", key));
            }

            _explorerTreeViewPresentersDictionary[group].SetNodeName(key, name);
        }

        /// <summary>Gets if a node already exists. </summary>
        /// <remarks>Checks if a node exists in the tree view of the navigation bar.</remarks>
        /// <param name="key">               The key to the node.</param>
        public bool IsExistingNode(string key)
        {
            // Uses the same scan over all groups that the create methods use for their duplicate
            // check.
            return GetGroupOfNode(key) != null;
        }

        /// <summary>Check if the node has a children.</summary>
        /// <param name="key">The key for the node to search the children.</param>
        /// <returns>Return true if the node has a children.</returns>
        /// <exception cref="ArgumentException">A node with the key has no group.</exception>
        public bool NodeHasChildren(string key)
        {
            // Unlike IsExistingNode, an unknown key throws ArgumentException here instead of
            // returning false.
            string group = GetGroupOfNode(key);

            if (group == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "A node with the key [{0}] has no group.", key));
            }

            return _explorerTreeViewPresentersDictionary[group].NodeHasChildren(key);
        }

        /// <summary>Called when we are disposing the component</summary>
        /// <param name="disposing">An indication for how this method were called.</param>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_navigationBarItemManager", Justification = "The object is disposed, but the code analysis doesn't recognized it.")]
        protected override void Dispose(bool disposing)
        {
            // The guard lets Dispose run more than once. Only the first call with disposing true
            // releases resources, while base.Dispose still runs on every call.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Unsubscribing first stops aggregator events and group changes from reaching
                    // handlers that would use presenters and bitmaps about to be disposed.
                    UnsubscribeFromExternalEvents();
                    // The null-conditional call allows a presenter that was constructed through
                    // the internal constructor with no manager.
                    _navigationBarItemManager?.Dispose();

                    // Each group presenter was created in CreateExplorerTreeViewGroup and is owned
                    // here, so each one is disposed once.
                    foreach (KeyValuePair<string, ExplorerTreeViewPresenter> keyValuePair in _explorerTreeViewPresentersDictionary)
                    {
                        keyValuePair.Value.Dispose();
                    }

                    // The field bitmaps are released after the trees that may still show them have
                    // been disposed.
                    _bmpCalculate.Dispose();
                    _bmpDashboard.Dispose();
                    _bmp3D.Dispose();
                    _bmpGraph.Dispose();
                    _bmpTable.Dispose();
                }
                // Set whether or not disposing is true, so a later call never repeats the cleanup.
                _disposed = true;
            }

            // The base class disposal always runs, even on repeated calls.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the six groups. Their ids are the group keys used in every later lookup, and
        /// each group gets two separate copies of one icon for its large and small images.
        /// </summary>
        private void InitializeExplorerBarGroups()
        {
            CreateExplorerTreeViewGroup("ProjectData", NavigationBarPresenterResources.ProjectData, new Bitmap(NavigationBarPresenterResources.Project_library.ToBitmap()), new Bitmap(NavigationBarPresenterResources.Project_library.ToBitmap()));
            CreateExplorerTreeViewGroup("Tools", NavigationBarPresenterResources.Tools, new Bitmap(NavigationBarPresenterResources.Resources.ToBitmap()), new Bitmap(NavigationBarPresenterResources.Resources.ToBitmap()));
            CreateExplorerTreeViewGroup("Templates", NavigationBarPresenterResources.Templates, new Bitmap(NavigationBarPresenterResources.Building_templates.ToBitmap()), new Bitmap(NavigationBarPresenterResources.Building_templates.ToBitmap()));
            CreateExplorerTreeViewGroup("Geometry", NavigationBarPresenterResources.Geometry, new Bitmap(NavigationBarPresenterResources.Draw_geometry.ToBitmap()), new Bitmap(NavigationBarPresenterResources.Draw_geometry.ToBitmap()));
            CreateExplorerTreeViewGroup("Properties", NavigationBarPresenterResources.Properties, new Bitmap(NavigationBarPresenterResources.Select_templates.ToBitmap()), new Bitmap(NavigationBarPresenterResources.Select_templates.ToBitmap()));
            // The id "Results" is also checked literally in ViewActiveGroupChanged, so renaming it
            // here changes the automatic-open behaviour.
            CreateExplorerTreeViewGroup("Results", NavigationBarPresenterResources.Results, new Bitmap(NavigationBarPresenterResources.GraphResults.ToBitmap()), new Bitmap(NavigationBarPresenterResources.GraphResults.ToBitmap()));
        }

        /// <summary>
        /// Fills the groups in the same order they were created. Each helper needs its group to
        /// exist already.
        /// </summary>
        private void InitializeExplorerBarItems()
        {
            InitializeProjectDataGroupItems();
            InitializeToolsGroupItems();
            InitializeTemplatesGroupItems();
            InitializeGeometryGroupItems();
            InitializePropertiesGroupItems();
            InitializeResultGroupItems();
        }

        private void InitializeProjectDataGroupItems()
        {
            // The literal 010 is decimal ten in C#, because the language has no octal literals, so
            // this node is created with priority 4010.
            CreateTreeViewNode("ProjectData", "ProjectData", ParentNodeModulePriority + 010);
            CreateTreeViewNode("ProjectData", "Principal", ParentNodeModulePriority + 020);
            CreateTreeViewNode("ProjectData", "Consultant", ParentNodeModulePriority + 030);
            CreateTreeViewNode("ProjectData", "ProjectSettings", ParentNodeModulePriority + 040);
            CreateTreeViewNode("ProjectData", "Variants", ParentNodeModulePriority + 050);
            CreateTreeViewNode("ProjectData", "Environment", ParentNodeModulePriority + 060);
            CreateTreeViewNode("ProjectData", "Calendar", ParentNodeModulePriority + 070);
        }

        private void InitializeToolsGroupItems()
        {
            // The Tools priorities run from 4010 to 4140 in steps of ten, matching the order of
            // the calls.
            CreateTreeViewNode("Tools", "Materials", ParentNodeModulePriority + 010);
            CreateTreeViewNode("Tools", "Constructions", ParentNodeModulePriority + 020);
            CreateTreeViewNode("Tools", "IhgPersons", ParentNodeModulePriority + 030);
            CreateTreeViewNode("Tools", "IhgEquipment", ParentNodeModulePriority + 040);
            CreateTreeViewNode("Tools", "IhgLighting", ParentNodeModulePriority + 050);
            CreateTreeViewNode("Tools", "TimeScheduleInstallation", ParentNodeModulePriority + 060);
            CreateTreeViewNode("Tools", "TimeScheduleOrganisation", ParentNodeModulePriority + 070);
            CreateTreeViewNode("Tools", "TimeScheduleHourCount", ParentNodeModulePriority + 080);
            CreateTreeViewNode("Tools", "PhotoVoltaic", ParentNodeModulePriority + 090);
            CreateTreeViewNode("Tools", "SolarCollector", ParentNodeModulePriority + 100);
            CreateTreeViewNode("Tools", "Generation", ParentNodeModulePriority + 110);
            CreateTreeViewNode("Tools", "Distribution", ParentNodeModulePriority + 120);
            CreateTreeViewNode("Tools", "DistributionDhw", ParentNodeModulePriority + 130);
            CreateTreeViewNode("Tools", "AirHandling", ParentNodeModulePriority + 140);
        }

        private void InitializeTemplatesGroupItems()
        {
            CreateTreeViewNode("Templates", "RoomRequirements", ParentNodeModulePriority + 010);
            CreateTreeViewNode("Templates", "Organisation", ParentNodeModulePriority + 020);
            CreateTreeViewNode("Templates", "Architectural", ParentNodeModulePriority + 030);
            CreateTreeViewNode("Templates", "Ventilation", ParentNodeModulePriority + 040);
            CreateTreeViewNode("Templates", "Emission", ParentNodeModulePriority + 050);
            CreateTreeViewNode("Templates", "EmissionDhw", ParentNodeModulePriority + 060);
            CreateTreeViewNode("Templates", "BuildingRequirements", ParentNodeModulePriority + 070);
            CreateTreeViewNode("Templates", "BuildingControl", ParentNodeModulePriority + 080);
        }

        private void InitializeGeometryGroupItems()
        {
            CreateTreeViewNode("Geometry", "BuildingsRooms", ParentNodeModulePriority + 010);
        }

        private void InitializePropertiesGroupItems()
        {
            CreateTreeViewNode("Properties", "Buildings", ParentNodeModulePriority + 010);
            CreateTreeViewNode("Properties", "Zones", ParentNodeModulePriority + 020);
            CreateTreeViewNode("Properties", "Rooms", ParentNodeModulePriority + 030);
            CreateTreeViewNode("Properties", "BuildingParts", ParentNodeModulePriority + 040);
            CreateTreeViewNode("Properties", "PhotoVoltaicPanels", ParentNodeModulePriority + 050);
            CreateTreeViewNode("Properties", "ThermalBridges", ParentNodeModulePriority + 060);
            CreateTreeViewNode("Properties", "RoomThermostat", ParentNodeModulePriority + 070);
        }

        /// <summary>
        /// Both Results nodes use the dedicated icons and the low fixed priorities 1000 and 2000
        /// instead of the 4000-based ones.
        /// </summary>
        private void InitializeResultGroupItems()
        {
            CreateTreeViewNode("Results", "CalculationControlPanel", _bmpCalculate, ParentNodeCalculationPriority);
            CreateTreeViewNode("Results", "KpiDashboard", _bmpDashboard, ParentNodeDashboardPriority);
        }

        /// <summary>
        /// Initializes the navigation bar item manager.
        /// </summary>
        private void InitializeNavigationBarItemManager()
        {
            // Passes this presenter to the manager, which receives access to the public node
            // methods defined above.
            _navigationBarItemManager.Init(this);
        }

        /// <summary>
        /// Used for entries that have no model object type. The model type and the final nullable
        /// argument are null, the input mode is None, and the flag is false.
        /// </summary>
        private static UserControlInformation CreateUserControlInfo(string id, string text)
        {
            return new UserControlInformation(id, text, null, ComponentInputModeType.None, null, false);
        }

        /// <summary>
        /// Same defaults as the two-argument overload, except that the model object type is
        /// recorded.
        /// </summary>
        private static UserControlInformation CreateUserControlInfo(string id, string text, Type modelObjectType)
        {
            return new UserControlInformation(id, text, modelObjectType, ComponentInputModeType.None, null, false);
        }

        /// <summary>
        /// Click callback for built-in nodes. It launches with the default options, so each click
        /// resets the tab option to false and the library item to null on the shared description.
        /// </summary>
        private void TreeViewNodeAction(string key)
        {
            LaunchNode(key);
        }

        /// <summary>
        /// Linear scan over the groups that returns the first group whose tree contains the key, or
        /// null when no group does. The cost grows with the number of groups on every node
        /// operation.
        /// </summary>
        private string GetGroupOfNode(string key)
        {
            return _explorerTreeViewPresentersDictionary
                .Where(keyValuePair => keyValuePair.Value.ExistKeyNode(key))
                .Select(keyValuePair => keyValuePair.Key)
                .FirstOrDefault();
        }

        /// <summary>
        /// Each subscription here has a matching Unsubscribe in UnsubscribeFromExternalEvents. A
        /// handler added to one list must also be added to the other, or disposal leaves it
        /// attached.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            _eventAggregator.GetEvent<MdiTabActivatedEvent>().Subscribe(MdiTabActivatedEventHandler);
            _eventAggregator.GetEvent<MdiTabClosingEvent>().Subscribe(MdiTabClosingEventHandler);
            _eventAggregator.GetEvent<CalculationModuleInfoChangedEvent>().Subscribe(CalculationModuleInfoChangedEventHandler);
            _eventAggregator.GetEvent<UpdateNavigationBarItemsEvent>().Subscribe(UpdateNavigationBarItemsEventHandler);
            _eventAggregator.GetEvent<EnabledNavigationBarGroupsEvent>().Subscribe(EnabledNavigationBarGroupsEventHandler);
            _eventAggregator.GetEvent<ActivateItemEvent>().Subscribe(ActivateItemEventHandler);
            _eventAggregator.GetEvent<LaunchItemEvent>().Subscribe(LaunchItemEventHandler);
            // The view event is wired directly rather than through the aggregator, and it is
            // removed with the same method reference during disposal.
            View.ActiveGroupChanged += ViewActiveGroupChanged;
        }

        /// <summary>
        /// Mirrors SubscribeToExternalEvents one entry at a time, using the same handler methods,
        /// so each removal matches its subscription.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            _eventAggregator.GetEvent<MdiTabActivatedEvent>().Unsubscribe(MdiTabActivatedEventHandler);
            _eventAggregator.GetEvent<MdiTabClosingEvent>().Unsubscribe(MdiTabClosingEventHandler);
            _eventAggregator.GetEvent<CalculationModuleInfoChangedEvent>().Unsubscribe(CalculationModuleInfoChangedEventHandler);
            _eventAggregator.GetEvent<UpdateNavigationBarItemsEvent>().Unsubscribe(UpdateNavigationBarItemsEventHandler);
            _eventAggregator.GetEvent<EnabledNavigationBarGroupsEvent>().Unsubscribe(EnabledNavigationBarGroupsEventHandler);
            _eventAggregator.GetEvent<ActivateItemEvent>().Unsubscribe(ActivateItemEventHandler);
            _eventAggregator.GetEvent<LaunchItemEvent>().Unsubscribe(LaunchItemEventHandler);
            View.ActiveGroupChanged -= ViewActiveGroupChanged;
        }

        /// <summary>Update the visibility of the ExplorerBar items</summary>
        private void UpdateVisibilityExplorerBarItems()
        {
            // Every visibility refresh goes through this one entry point, which called from
            // InitView and from both update handlers.
            GeneralItemsVisibility();
        }

        /// <summary> General items that can be shown or not, using licence criteria and Compute Rules </summary>
        private void GeneralItemsVisibility()
        {
            // When set, this setting forces most optional nodes to show, but not the Results
            // nodes, PhotoVoltaicPanels or ThermalBridges.
            var showAllMenuItems = _userSettings.ShowAllMenuItems;

            // Each of the three native modules counts only when the module container reports it as
            // both licensed and active.
            var studyModuleIsActiveAndLicensed = ModuleIsLicensedAndUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType.BuildingDesignModule);
            var emissionModuleIsActiveAndLicensed = ModuleIsLicensedAndUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType.BuildingsServicesModule);
            var hvacModuleIsActiveAndLicensed = ModuleIsLicensedAndUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType.HvacModule);

            // Needs both the HVAC module and the 2023 heat-loss method. With no open project the
            // method falls back to Method2017, so this stays false until a project with the newer
            // method is loaded.
            var systemCalculationIsLicensedAndUsed = hvacModuleIsActiveAndLicensed && GetHeatLossCalculationMethod() == HeatLossCalculationMethod.Method2023;

            var externalHumidityExposedDataIsUsed = ExposedDataIsUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.ExposedDataType.ModifyExposedDataExternalHumidity);
            var externalMaterialExposedDataIsUsed = ExposedDataIsUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.ExposedDataType.ModifyExposedDataElementWithMaterial);
            var externalTemperatureExposedDataIsUsed = ExposedDataIsUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.ExposedDataType.ModifyExposedDataExternalTemperature);
            var thermalBridgeExposedDataIsUsed = ExposedDataIsUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.ExposedDataType.ModifyExposedDataThermalBridge);
            var floorSoilTemperatureExposedDataIsUsed = ExposedDataIsUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.ExposedDataType.ModifyExposedDataFloorSoilTemperature);

            // With the study module off, the emission module on and the HVAC module off, this is
            // true, so Organisation, Ventilation, Emission and BuildingRequirements all show.
            var anyModuleIsActiveAndLicensed = studyModuleIsActiveAndLicensed || emissionModuleIsActiveAndLicensed || hvacModuleIsActiveAndLicensed;

            // True when at least one licensed and active module is not native. This flag only
            // affects the two Results nodes.
            var externalModulesAreUsed = _moduleInfoContainer.LicensedAndActiveModules.Any(m => !_moduleInfoContainer.ModuleIsNative(m));

            // Nodes set to a constant true are reset on every refresh as well, so every built-in
            // node gets an explicit state each time.
            _explorerTreeViewPresentersDictionary["ProjectData"].SetNodeVisibility("ProjectData", true);
            _explorerTreeViewPresentersDictionary["ProjectData"].SetNodeVisibility("Principal", true);
            _explorerTreeViewPresentersDictionary["ProjectData"].SetNodeVisibility("Consultant", true);
            _explorerTreeViewPresentersDictionary["ProjectData"].SetNodeVisibility("ProjectSettings", true);
            // With only the emission module active and ShowAllMenuItems off, Environment shows and
            // Calendar, on the next line, stays hidden.
            _explorerTreeViewPresentersDictionary["ProjectData"].SetNodeVisibility("Environment", studyModuleIsActiveAndLicensed || emissionModuleIsActiveAndLicensed || hvacModuleIsActiveAndLicensed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["ProjectData"].SetNodeVisibility("Calendar", studyModuleIsActiveAndLicensed || showAllMenuItems);

            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("Materials", true);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("Constructions", true);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("IhgPersons", studyModuleIsActiveAndLicensed || emissionModuleIsActiveAndLicensed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("IhgEquipment", studyModuleIsActiveAndLicensed || emissionModuleIsActiveAndLicensed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("IhgLighting", studyModuleIsActiveAndLicensed || emissionModuleIsActiveAndLicensed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("TimeScheduleInstallation", studyModuleIsActiveAndLicensed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("TimeScheduleOrganisation", studyModuleIsActiveAndLicensed || emissionModuleIsActiveAndLicensed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("TimeScheduleHourCount", studyModuleIsActiveAndLicensed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("PhotoVoltaic", studyModuleIsActiveAndLicensed || floorSoilTemperatureExposedDataIsUsed || showAllMenuItems);
            // SolarCollector, DistributionDhw and EmissionDhw show only when ShowAllMenuItems is
            // set, because no module flag is checked for them.
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("SolarCollector", showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("Generation", systemCalculationIsLicensedAndUsed || studyModuleIsActiveAndLicensed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("Distribution", studyModuleIsActiveAndLicensed || hvacModuleIsActiveAndLicensed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("DistributionDhw", showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Tools"].SetNodeVisibility("AirHandling", studyModuleIsActiveAndLicensed || hvacModuleIsActiveAndLicensed || thermalBridgeExposedDataIsUsed || showAllMenuItems);

            _explorerTreeViewPresentersDictionary["Templates"].SetNodeVisibility("RoomRequirements", studyModuleIsActiveAndLicensed || emissionModuleIsActiveAndLicensed || hvacModuleIsActiveAndLicensed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Templates"].SetNodeVisibility("Organisation", anyModuleIsActiveAndLicensed || externalTemperatureExposedDataIsUsed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Templates"].SetNodeVisibility("Architectural", true);
            _explorerTreeViewPresentersDictionary["Templates"].SetNodeVisibility("Ventilation", anyModuleIsActiveAndLicensed || externalHumidityExposedDataIsUsed || externalMaterialExposedDataIsUsed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Templates"].SetNodeVisibility("Emission", anyModuleIsActiveAndLicensed || thermalBridgeExposedDataIsUsed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Templates"].SetNodeVisibility("EmissionDhw", showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Templates"].SetNodeVisibility("BuildingRequirements", anyModuleIsActiveAndLicensed || showAllMenuItems);
            _explorerTreeViewPresentersDictionary["Templates"].SetNodeVisibility("BuildingControl", studyModuleIsActiveAndLicensed || emissionModuleIsActiveAndLicensed || floorSoilTemperatureExposedDataIsUsed || showAllMenuItems);

            _explorerTreeViewPresentersDictionary["Geometry"].SetNodeVisibility("BuildingsRooms", true);

            _explorerTreeViewPresentersDictionary["Properties"].SetNodeVisibility("Buildings", true);
            _explorerTreeViewPresentersDictionary["Properties"].SetNodeVisibility("Zones", true);
            _explorerTreeViewPresentersDictionary["Properties"].SetNodeVisibility("Rooms", true);
            _explorerTreeViewPresentersDictionary["Properties"].SetNodeVisibility("BuildingParts", true);
            // These two Properties nodes ignore ShowAllMenuItems and depend only on the module and
            // exposed-data flags.
            _explorerTreeViewPresentersDictionary["Properties"].SetNodeVisibility("PhotoVoltaicPanels", studyModuleIsActiveAndLicensed || floorSoilTemperatureExposedDataIsUsed);
            _explorerTreeViewPresentersDictionary["Properties"].SetNodeVisibility("ThermalBridges", studyModuleIsActiveAndLicensed);
            _explorerTreeViewPresentersDictionary["Properties"].SetNodeVisibility("RoomThermostat", studyModuleIsActiveAndLicensed || hvacModuleIsActiveAndLicensed || showAllMenuItems);

            // The Results nodes show when any native module counts or when an external module is
            // licensed and active. ShowAllMenuItems has no effect on them.
            _explorerTreeViewPresentersDictionary["Results"].SetNodeVisibility("CalculationControlPanel", anyModuleIsActiveAndLicensed || externalModulesAreUsed);
            _explorerTreeViewPresentersDictionary["Results"].SetNodeVisibility("KpiDashboard", anyModuleIsActiveAndLicensed || externalModulesAreUsed);
        }

        /// <summary>Gets the heat loss calculation method.</summary>
        /// <returns>The heat loss calculation method in the current project.</returns>
        private HeatLossCalculationMethod GetHeatLossCalculationMethod()
        {
            // Read again on each refresh, so a different current project version affects the next
            // visibility update.
            ProjectVersion projectVersion = _projectManager.CurrentProjectVersion;

            // Without a current project version the result is Method2017, which keeps
            // systemCalculationIsLicensedAndUsed false.
            if (projectVersion == null)
            {
                return HeatLossCalculationMethod.Method2017;
            }

            // With a project loaded, the value comes from that version's heat-loss settings.
            return projectVersion.Settings.HeatLossCalculationSettings.CalculationMethod;
        }

        /// <summary>The implementation of the launch method for specific nodes.</summary>
        /// <param name="key">The identifier of specific node of the tree view.</param>
        /// <param name="userControlInNewTab">Whether the user control is opened in a new tab.</param>
        /// <param name="currentLibraryItem">The current library item.</param>
        private void LaunchNode(string key, bool userControlInNewTab = false, DomainLibraryObject currentLibraryItem = null)
        {
            // Keys that are not in the built-in table, such as items added through the manager
            // with their own keys, publish nothing here.
            if (_userControlInformationDictionary.ContainsKey(key))
            {
                // The stored description is changed in place before publishing, so subscribers get
                // the same shared instance each time, and these two values last only until the
                // next launch of that key overwrites them.
                _userControlInformationDictionary[key].UserControlInNewTab = userControlInNewTab;
                _userControlInformationDictionary[key].CurrentLibraryItem = currentLibraryItem;

                // The whole description is sent as the payload of LaunchNativeItemEvent.
                _eventAggregator.GetEvent<LaunchNativeItemEvent>().Publish(_userControlInformationDictionary[key]);
            }
        }

        /// <summary>Gets based on the calculationModuleType if the module is licensed and used</summary>
        /// <param name="calculationModuleType">Defines the considered Module</param>
        /// <returns>For true the considered module is licensed and used</returns>
        private bool ModuleIsLicensedAndUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType calculationModuleType)
        {
            // Asks the module container about native modules only. External modules are checked
            // separately through LicensedAndActiveModules.
            return _moduleInfoContainer.NativeModuleIsLicensedAndActive(calculationModuleType);
        }

        private bool ExposedDataIsUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.ExposedDataType exposedDataType)
        {
            // Delegates to the module host provider, which reports whether a hosted module uses
            // the given exposed-data type.
            return _moduleHostProvider.IsUsed(exposedDataType);
        }
    }
}

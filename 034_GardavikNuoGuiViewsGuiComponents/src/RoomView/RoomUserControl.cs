/*
 * Hosts one room's data as a tab control with one tab per aspect (room requirements, organization,
 * architectural, ventilation, emission, domestic hot water emission) plus a building parts tab.
 * The constructor fills the designer-built tabs with template containers, each wrapping an aspect
 * editor, and creates the presenter and aspect tab helper outside design mode. SetRoom then binds
 * a Room to the binding source and pushes each aspect into its container. Init must run before
 * SetRoom because it creates the building parts control. DeInit disposes every registered control,
 * and a later Init rebuilds the containers before use. Tab visibility follows the presenter's
 * licence and exposed-data answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Plugin;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.Presenters.GuiComponents.RoomView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView;
using Gardavik.NuoGui.Views.GuiComponents.EmissionDhwView;
using Gardavik.NuoGui.Views.GuiComponents.EmissionView;
using Gardavik.NuoGui.Views.GuiComponents.OrganizationView;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.GuiComponents.RoomRequirementsView;
using Gardavik.NuoGui.Views.GuiComponents.TemplateContainerView;
using Gardavik.NuoGui.Views.GuiComponents.VentilationView;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Infragistics.Win.UltraWinTabControl;
using ArchitecturalModel = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using EmissionModel = Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using OrganisationModel = Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using VentilationModel = Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.NuoGui.Views.GuiComponents.RoomView
{
    public partial class RoomUserControl : ViewComponentBase, IRoomView
    {
        /// <summary>
        /// Tab keys shared with InitializeComponent, which assigns them to the designer tabs. Every
        /// Tabs[key] lookup and the switch in TabPageVisibleChanged depend on these exact strings.
        /// </summary>
        private const string RoomRequirementsKey = "Room requirements";
        private const string OrganizationKey = "Organization";
        private const string ArchitecturalKey = "Architectural";
        private const string BuildingPartsKey = "BuildingParts";
        private const string VentilationKey = "Ventilation";
        private const string EmissionKey = "Emission";
        private const string EmissionDhwKey = "EmissionDhw";

        /// <summary>
        /// Null in design mode, because CreateAspectTabsComponent only builds it at runtime. OnLoad
        /// therefore calls it through the null-conditional operator.
        /// </summary>
        private readonly AspectTabsComponent _aspectTabsComponent;

        /// <summary>
        /// Holds everything DeInit must tear down, in creation order. An inner editor is added
        /// before its template container, so it is deinitialised and disposed first.
        /// </summary>
        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();
        /// <summary>
        /// Set by DeInit and cleared by InitializeControls. While true, visibility events are
        /// ignored, and the next Init recreates the disposed template containers.
        /// </summary>
        private bool _isDeInitialized;
        private RoomBuildingPartsUserControl _buildingPartsUserControl;
        private TemplateContainerUserControl<RoomRequirementsData, RoomRequirementsTemplate> _templateContainerRoomRequirements;
        private TemplateContainerUserControl<OrganisationModel.OrganisationData, OrganizationTemplate> _templateContainerOrganization;
        private TemplateContainerUserControl<ArchitecturalModel.ArchitecturalData, ArchitecturalTemplate> _templateContainerArchitectural;
        private TemplateContainerUserControl<VentilationModel.VentilationData, VentilationTemplate> _templateContainerVentilation;
        private TemplateContainerUserControl<EmissionModel.EmissionData, EmissionTemplate> _templateContainerEmission;
        private TemplateContainerUserControl<EmissionModel.EmissionDhwData, EmissionDhwTemplate> _templateContainerEmissionDhw;
        /// <summary>
        /// Kept as fields, unlike the other inner editors, because SetRoom hands them the room data
        /// directly and not only through their containers.
        /// </summary>
        private OrganizationUserControl _organizationUserControl;
        private VentilationUserControl _ventilationUserControl;

        public RoomUserControl()
        {
            // Must run first, because the AddTemplateContainer methods look up tabs by key and
            // those tabs only exist after the designer code has added them.
            InitializeComponent();

            AddTemplateContainers();

            // In design mode no presenter is created, so ViewPresenter stays unset and the
            // presenter-backed helpers below cannot be used there.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var pluginInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
                var moduleHostProvider = ServiceLocator.Container.Resolve<ModuleHostProvider>();
                ViewPresenter = new RoomViewPresenter(this, projectManager, pluginInfoContainer, licenseProvider, moduleHostProvider);
            }

            // Runs after the presenter is set, so the binding source passed to the aspect tab
            // helper is the one SetRoom later fills.
            _aspectTabsComponent = CreateAspectTabsComponent(ultraTabControl1);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _aspectTabsComponent?.Initialize();
        }

        /// <summary>
        /// Can be called again after DeInit. The DataBindings checks keep a second call from adding
        /// a second binding for the same property, which WinForms rejects.
        /// </summary>
        public override void Init()
        {
            base.Init();
            InitializeControls();
            if (lblTitle.DataBindings.Count == 0)
            {
                lblTitle.DataBindings.Add("Text", ViewBindingSource, "Name");
            }
            if (UctrlInputStateIcon.DataBindings.Count == 0)
            {
                UctrlInputStateIcon.DataBindings.Add("InputState", ViewBindingSource, "InputState");
            }
        }

        /// <summary>
        /// Unsubscribes first, while the binding source still holds the current room. Each non-null
        /// registered control is then deinitialised if it is a ViewBindableBase, and disposed after
        /// that.
        /// </summary>
        public override void DeInit()
        {
            UnsubscribeFromTemplateAspectEvents();
            foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null))
            {
                if (disposableControl is ViewBindableBase viewBindableBase)
                {
                    viewBindableBase.DeInit();
                }

                disposableControl.Dispose();
            }
            // Emptied so a later Init does not dispose the same objects again. The recreated
            // controls register themselves afresh.
            _disposableControls.Clear();

            base.DeInit();
            _isDeInitialized = true;
        }

        /// <summary>
        /// Only the room requirements, architectural, emission and domestic hot water containers,
        /// plus building parts, receive the settings. Building parts is created in Init, so this
        /// must follow Init.
        /// </summary>
        public override void SetProjectSettings(ProjectSettings settings)
        {
            base.SetProjectSettings(settings);
            _templateContainerRoomRequirements.SetProjectSettings(settings);
            _templateContainerArchitectural.SetProjectSettings(settings);
            _templateContainerEmission.SetProjectSettings(settings);
            _templateContainerEmissionDhw.SetProjectSettings(settings);
            _buildingPartsUserControl.SetProjectSettings(settings);
        }

        /// <summary>
        /// Layout is suspended on this control and its children, so that toggling several tab
        /// visibilities causes a single relayout when ResumeLayout(true) runs.
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();
            SuspendLayout();
            ControlsHelper.SuspendLayoutChildren(Controls);

            var heatLicensed = ModuleIsLicensedAndUsed(CalculationModuleType.HeatLoss);
            var coolingLicensed = ModuleIsLicensedAndUsed(CalculationModuleType.Cooling);
            var embodiedCarbonLicensed = ModuleIsLicensedAndUsed(CalculationModuleType.Ghg);
            var heatTabUsed = ExposedDataIsUsed(ExposedDataType.RoomVentilation);
            var ventilationTabUsed = ExposedDataIsUsed(ExposedDataType.RoomVentilation);
            var coolingTabUsed = ExposedDataIsUsed(ExposedDataType.RoomOrganization);
            var embodiedCarbonTabUsed = ExposedDataIsUsed(ExposedDataType.RoomEmission);

            // For example, a project licensing and using only Cooling makes this true. Room
            // requirements, organization, ventilation and emission are then all shown, whatever
            // the exposed-data flags say.
            var neededForRoomRequirements = heatLicensed || coolingLicensed || embodiedCarbonLicensed;

            ultraTabControl1.Tabs[RoomRequirementsKey].Visible = heatLicensed || coolingLicensed || embodiedCarbonLicensed;
            ultraTabControl1.Tabs[OrganizationKey].Visible = neededForRoomRequirements || coolingTabUsed;
            // Architectural and building parts tabs are always shown, and the domestic hot water
            // emission tab is always hidden, regardless of licences.
            ultraTabControl1.Tabs[ArchitecturalKey].Visible = true;
            ultraTabControl1.Tabs[VentilationKey].Visible = neededForRoomRequirements || heatTabUsed || ventilationTabUsed;
            ultraTabControl1.Tabs[EmissionKey].Visible = neededForRoomRequirements || embodiedCarbonTabUsed;
            ultraTabControl1.Tabs[EmissionDhwKey].Visible = false;
            ultraTabControl1.Tabs[BuildingPartsKey].Visible = true;

            ControlsHelper.ResumeLayoutChildren(Controls);
            ResumeLayout(true);
        }

        /// <summary>
        /// Each AddTemplateContainer method follows the same pattern. It creates the aspect editor
        /// in ModeB, registers it for disposal, and wraps it in a generic container typed with the
        /// matching Aspect. It then docks the container into the tab with the given key.
        /// </summary>
        private void AddTemplateContainerRoomRequirements()
        {
            var userControl = new RoomRequirementsUserControl(ComponentInputModeType.ModeB);
            _disposableControls.Add(userControl);
            _templateContainerRoomRequirements = new TemplateContainerUserControl<RoomRequirementsData, RoomRequirementsTemplate>(typeof(Aspect<RoomRequirementsData, RoomRequirementsTemplate>), userControl);
            AddTemplateContainer(RoomRequirementsKey, _templateContainerRoomRequirements, Resources.RoomUserControl_TemplateContainerRoomRequirements_HelpKeyword);
        }

        private void AddTemplateContainerOrganization()
        {
            // Created with a null first argument; the organisation itself arrives later through
            // SetOrganization in SetRoom.
            _organizationUserControl = new OrganizationUserControl(null, ComponentInputModeType.ModeB);
            _disposableControls.Add(_organizationUserControl);
            _templateContainerOrganization = new TemplateContainerUserControl<OrganisationModel.OrganisationData, OrganizationTemplate>(typeof(Aspect<OrganisationModel.OrganisationData, OrganizationTemplate>), _organizationUserControl);
            AddTemplateContainer(OrganizationKey, _templateContainerOrganization, Resources.RoomUserControl_TemplateContainerOrganization_HelpKeyword);
        }

        private void AddTemplateContainerArchitectural()
        {
            var userControl = new ArchitecturalUserControl(ComponentInputModeType.ModeB);
            _disposableControls.Add(userControl);
            _templateContainerArchitectural = new TemplateContainerUserControl<ArchitecturalModel.ArchitecturalData, ArchitecturalTemplate>(typeof(Aspect<ArchitecturalModel.ArchitecturalData, ArchitecturalTemplate>), userControl);
            AddTemplateContainer(ArchitecturalKey, _templateContainerArchitectural, Resources.RoomUserControl_TemplateContainerArchitectural_HelpKeyword);
        }

        private void AddTemplateContainerVentilation()
        {
            _ventilationUserControl = new VentilationUserControl(null, ComponentInputModeType.ModeB);
            _disposableControls.Add(_ventilationUserControl);
            _templateContainerVentilation = new TemplateContainerUserControl<VentilationModel.VentilationData, VentilationTemplate>(typeof(Aspect<VentilationModel.VentilationData, VentilationTemplate>), _ventilationUserControl);
            AddTemplateContainer(VentilationKey, _templateContainerVentilation, Resources.RoomUserControl_TemplateContainerVentilation_HelpKeyword);
        }

        private void AddTemplateContainerEmission()
        {
            var userControl = new EmissionUserControl(ComponentInputModeType.ModeB);
            _disposableControls.Add(userControl);
            _templateContainerEmission = new TemplateContainerUserControl<EmissionModel.EmissionData, EmissionTemplate>(typeof(Aspect<EmissionModel.EmissionData, EmissionTemplate>), userControl);
            AddTemplateContainer(EmissionKey, _templateContainerEmission, Resources.RoomUserControl_TemplateContainerEmission_HelpKeyword);
        }

        private void AddTemplateContainerEmissionDhw()
        {
            var userControl = new EmissionDhwUserControl(ComponentInputModeType.ModeB);
            _disposableControls.Add(userControl);
            _templateContainerEmissionDhw = new TemplateContainerUserControl<EmissionModel.EmissionDhwData, EmissionDhwTemplate>(typeof(Aspect<EmissionModel.EmissionDhwData, EmissionDhwTemplate>), userControl);
            AddTemplateContainer(EmissionDhwKey, _templateContainerEmissionDhw, Resources.RoomUserControl_TemplateContainerEmissionDhw_HelpKeyword);
        }

        /// <summary>
        /// The key must match a tab key set in InitializeComponent. The container fills the tab
        /// page, and F1 help opens the topic named by helpKeyword.
        /// </summary>
        private void AddTemplateContainer(string key, Control templateContainer, string helpKeyword)
        {
            _disposableControls.Add(templateContainer);
            ultraTabControl1.Tabs[key].TabPage.Controls.Add(templateContainer);
            templateContainer.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(templateContainer, helpKeyword);
            helpProvider1.SetHelpNavigator(templateContainer, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(templateContainer, true);
        }

        /// <summary>
        /// Returns null in design mode. At runtime the helper is registered for disposal, so DeInit
        /// disposes it along with the editors.
        /// </summary>
        private AspectTabsComponent CreateAspectTabsComponent(UltraTabControl tabControl)
        {
            AspectTabsComponent aspectTabsComponent = null;

            if (!OperationInfoBase.IsInDesignMode)
            {
                // Builds the coupling specification at Room level for the aspect tabs of this
                // room view.
                var couplingSpecification = Plugin.Framework.CouplingSpecificationFactory.CreateCouplingSpecification(Plugin.Framework.CouplingLevel.Room);
                aspectTabsComponent = new AspectTabsComponent(ViewBindingSource, tabControl, couplingSpecification, true);
                _disposableControls.Add(aspectTabsComponent);
            }

            return aspectTabsComponent;
        }

        /// <summary>
        /// Called from the constructor and again from InitializeControls after a DeInit. This
        /// replaces the container fields with new instances added to the same tab pages.
        /// </summary>
        private void AddTemplateContainers()
        {
            AddTemplateContainerRoomRequirements();
            AddTemplateContainerOrganization();
            AddTemplateContainerArchitectural();
            AddTemplateContainerVentilation();
            AddTemplateContainerEmission();
            AddTemplateContainerEmissionDhw();
        }

        /// <summary>
        /// Creates a new building parts control on every call and registers it for disposal. It is
        /// then docked into its tab page and initialised.
        /// </summary>
        private void InitializeControls()
        {
            if (_isDeInitialized)
            {
                AddTemplateContainers();
            }
            _isDeInitialized = false;
            // The building parts tab has no handler, so it is only refreshed through
            // SelectedTabChanged.
            ultraTabControl1.Tabs[RoomRequirementsKey].TabPage.VisibleChanged += TabPageVisibleChanged;
            ultraTabControl1.Tabs[OrganizationKey].TabPage.VisibleChanged += TabPageVisibleChanged;
            ultraTabControl1.Tabs[ArchitecturalKey].TabPage.VisibleChanged += TabPageVisibleChanged;
            ultraTabControl1.Tabs[VentilationKey].TabPage.VisibleChanged += TabPageVisibleChanged;
            ultraTabControl1.Tabs[EmissionKey].TabPage.VisibleChanged += TabPageVisibleChanged;
            ultraTabControl1.Tabs[EmissionDhwKey].TabPage.VisibleChanged += TabPageVisibleChanged;

            _buildingPartsUserControl = new RoomBuildingPartsUserControl(ComponentInputModeType.ModeB);
            _disposableControls.Add(_buildingPartsUserControl);
            ultraTabPageControlBuildingParts.Controls.Add(_buildingPartsUserControl);
            _buildingPartsUserControl.AutoScroll = true;
            _buildingPartsUserControl.Dock = DockStyle.Fill;
            _buildingPartsUserControl.Init();
        }

        /// <summary>
        /// Refreshes only the aspect whose page has just become visible. Hide events and events
        /// after DeInit return early.
        /// </summary>
        private void TabPageVisibleChanged(object sender, EventArgs e)
        {
            if (_isDeInitialized)
            {
                return;
            }

            var tabPage = (UltraTabPageControl)sender;
            if (!tabPage.Visible)
            {
                return;
            }

            // Organization and ventilation refresh their template part with UpdateAll. The other
            // aspects refresh their inner editor with UpdateView.
            switch (tabPage.Tab.Key)
            {
                case RoomRequirementsKey:
                    _templateContainerRoomRequirements.UserControl.UpdateView();
                    break;
                case OrganizationKey:
                    _templateContainerOrganization.TemplateUserControl.UpdateAll();
                    break;
                case ArchitecturalKey:
                    _templateContainerArchitectural.UserControl.UpdateView();
                    break;
                case VentilationKey:
                    _templateContainerVentilation.TemplateUserControl.UpdateAll();
                    break;
                case EmissionKey:
                    _templateContainerEmission.UserControl.UpdateView();
                    break;
                case EmissionDhwKey:
                    _templateContainerEmissionDhw.UserControl.UpdateView();
                    break;
            }
            
        }

        /// <summary>
        /// Casts ViewPresenter to RoomViewPresenter, so it only works at runtime, where the
        /// constructor created that presenter.
        /// </summary>
        private bool ModuleIsLicensedAndUsed(CalculationModuleType calculationModuleType)
        {
            return ((RoomViewPresenter) ViewPresenter).ModuleIsLicensedAndUsed(calculationModuleType);
        }

        /// <summary>
        /// Bitwise test, so every bit of exposedDataType must be present in the used set. For
        /// example, if the used set holds RoomVentilation and RoomEmission, asking for RoomEmission
        /// gives true.
        /// </summary>
        private bool ExposedDataIsUsed(ExposedDataType exposedDataType)
        {
            var usedExposedTypes = ((RoomViewPresenter)ViewPresenter).UsedExposedTypes;
            return (usedExposedTypes & exposedDataType) == exposedDataType;
        }

        /// <summary>
        /// Unsubscribing before replacing DataSource detaches the handlers from the previous room.
        /// Subscribing again at the end attaches them to the new one. Without this, edits to an old
        /// room would still refresh this view.
        /// </summary>
        public void SetRoom([NotNull] Room room)
        {
            UnsubscribeFromTemplateAspectEvents();

            ViewBindingSource.DataSource = room;
            _organizationUserControl.SetOrganization(room.Organisation);
            _ventilationUserControl.SetRoom(room);
            _templateContainerOrganization.SetTemplateAspectDataSource(room.Organisation);
            _templateContainerRoomRequirements.SetTemplateAspectDataSource(room.RoomRequirements);
            _templateContainerArchitectural.SetTemplateAspectDataSource(room.Architectural);
            _templateContainerVentilation.SetTemplateAspectDataSource(room.Ventilation);
            _templateContainerEmission.SetTemplateAspectDataSource(room.Emission);
            _templateContainerEmissionDhw.SetTemplateAspectDataSource(room.EmissionDhw);
            // Only four containers also receive the whole room through SetObject. Organization and
            // ventilation get theirs through the direct editor calls above.
            _templateContainerRoomRequirements.SetObject(room);
            _templateContainerArchitectural.SetObject(room);
            _templateContainerEmission.SetObject(room);
            _templateContainerEmissionDhw.SetObject(room);

            _buildingPartsUserControl.SetRoom(room);

            SubscribeToTemplateAspectEvents();
        }
        

        /// <summary>
        /// Refreshes all six containers and building parts on any tab change, not only the newly
        /// selected tab.
        /// </summary>
        private void UltraTabControl1SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            _templateContainerArchitectural.UpdateView();
            _templateContainerEmission.UpdateView();
            _templateContainerEmissionDhw.UpdateView();
            _templateContainerOrganization.UpdateView();
            _templateContainerRoomRequirements.UpdateView();
            _templateContainerVentilation.UpdateView();
            _buildingPartsUserControl.UpdateView();
        }

        /// <summary>
        /// Fired by the current room's organisation model, and refreshes the organization template
        /// view.
        /// </summary>
        private void OrganizationModelChanged(object sender, ModelChangedEventArgs e)
        {
            _templateContainerOrganization.TemplateUserControl.UpdateAll();
        }

        private void VentilationModelChanged(object sender, ModelChangedEventArgs e)
        {
            _templateContainerVentilation.TemplateUserControl.UpdateAll();
        }

        private void SubscribeToTemplateAspectEvents()
        {
            // When DataSource is not a Room, nothing is subscribed, and the matching unsubscribe
            // below is likewise skipped.
            var room = ViewBindingSource.DataSource as Room;
            if (room != null)
            {
                room.Organisation.ModelChanged += OrganizationModelChanged;
                room.Ventilation.ModelChanged += VentilationModelChanged;
            }
        }

        private void UnsubscribeFromTemplateAspectEvents()
        {
            var room = ViewBindingSource.DataSource as Room;
            if (room != null)
            {
                room.Organisation.ModelChanged -= OrganizationModelChanged;
                room.Ventilation.ModelChanged -= VentilationModelChanged;
            }
        }
    }
}

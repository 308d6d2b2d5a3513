/*
 * Provides a WinForms editing view for building requirements data, made of Infragistics editors
 * and checkboxes grouped in expandable group boxes. A constructor first builds the controls, then
 * creates the presenter with services resolved from the service locator container. In the
 * mode-based constructor, the view's source is then set either to the aspect type (template mode)
 * or to the presenter's template list. The binding-source constructor leaves that step to the
 * caller. Later, Init runs the base initialisation, fills every combo with localized enum values
 * and only then calls SetBindings, so the value lists are in place before bindings are applied.
 */
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingRequirementsView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingRequirementsView
{
    public partial class BuildingRequirementsUserControl : ViewComponentBase, IBuildingRequirementsView
    {
        private System.ComponentModel.IContainer components;
        #region UI controls

        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
        private TableLayoutPanelExtended tblDescription;
        private UltraLabel lblName;
        private UltraLabel lblVisualisation;
        private UltraTextEditor txtName;
        private UltraColorPicker colVisualisation;
        private UltraExpandableGroupBox egbGeneral;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel2;
        private UltraLabel lblTransmissionLossClass;
        private UltraCheckEditor chkMeetsBuildingDecree;
        private UltraComboEditor cmbTransmissionLossClass;
        private UltraComboEditor cmbFacadeDistributionType;
        private UltraComboEditor cmbHeatGenerationType;
        private UltraLabel lblFacadeDistributionType;
        private UltraLabel lblHeatGenerationType;
        private UltraExpandableGroupBox egbRequirements;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel1;
        private SelectOnTabNumericEditor uneEnergyPerformance;
        private UltraComboEditor cmbEnergyPerformance;
        private UltraCheckEditor chkEnergyPerformance;
        private UltraComboEditor cmbEnergyPerformanceLabel;
        private UltraExpandableGroupBox egbHeatConduction;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel3;
        private SelectOnTabNumericEditor uneHeatConduction;
        private UltraLabel lblHeatConductionUnit;
        private UltraComboEditor cmbHeatConductionType;
        private UltraLabel lblHeatConduction;
        private UltraLabel lblEquivalentUFloorOnGround;
        private SelectOnTabNumericEditor uneEquivalentUFloorOnGround;
        private UltraLabel lblEquivalentUFloorOnGroundUnit;
        private UltraComboEditor cmbGroundWaterLevel;
        private UltraLabel lblGroundWaterLevel;
        private UltraFlowLayoutManager ultraFlowLayoutManager1;
        private UltraLabel lblHeatConductionTemperature;
        private SelectOnTabNumericEditor uneHeatConductionTemperature;
        private UltraLabel lblHeatConductionTemperatureUnit;
        private UltraLabel lblGeneralHouses;
        private UltraLabel lblGeneralUtility;

        private HelpProvider helpProvider1;
        private UltraCheckEditor chkHasOpenableWindows;
        private UltraLabel lblResidentialTypeSingleStorey;
        private UltraLabel lblNumberOfApartments;
        private UltraLabel lblBuildType;
        private UltraLabel lblFloorConstructionMassType;
        private UltraComboEditor cmbResidentialTypeSingleStorey;
        private SelectOnTabNumericEditor uneNumberOfApartments;
        private UltraComboEditor cmbBuildType;
        private UltraComboEditor cmbFloorConstructionMassType;
        private UltraComboEditor cmbBuildingWithoutHoodType;
        private UltraComboEditor cmbBuildingWithHoodType;
        private UltraComboEditor cmbBuildingShapeType;
        private UltraLabel lblNumberOfApartmentsUnit;
        private UltraLabel lblFacadeType;
        private UltraLabel lblBuildingWithoutHoodType;
        private UltraLabel lblBuildingWithHoodType;
        private UltraLabel lblBuildingShapeType;
        private UltraComboEditor cmbFacadeType;
        private UltraLabel lblDescription;
        private UltraTextEditor txtDescription;
        private UltraComboEditor cmbYearOfBuildingDecreeType;
        private UltraCheckEditor chkCheckMinimumRequirementsBuildingDecree;
        private UltraLabel lblNumberOfNeighboringApartments;
        private UltraComboEditor cmbNumberOfNeighboringApartments;
        private UltraLabel lblHeatContentBuildingBasedOnFlatRate;
        private UltraComboEditor cmbHeatContentBuildingBasedOnFlatRate;
        private UltraLabel lblThermalMassType;
        private UltraComboEditor cmbThermalMassType;
        private UltraLabel lblBuildingKind;
        private UltraComboEditor cmbBuildingKind;
        private UltraCheckEditor chkHasHigherDesignIndoorTemperatures;
        private UltraLabel lblMultiStoreyBuildingType;
        private UltraComboEditor cmbMultiStoreyBuildingType;
        private SelectOnTabNumericEditor uneMeasuredQv10;
        private UltraLabel lblMeasuredQv10Unit;
        private TableLayoutPanel tableLayoutPanelQv10;
        private SelectOnTabNumericEditor uneSpecificQv10;
        private UltraLabel lblSpecificQv10Unit;
        private TableLayoutPanel tableLayoutPanelQv10Type;
        private UltraLabel lblQv10Type;
        private UltraComboEditor cmbQv10Type;
        private UltraLabel lblIndustry;
        private UltraCheckEditor chkBoxShape;
        private UltraCheckEditor chkVolumeExceedsThreshold;
        private UltraCheckEditor chkSkylights;
        private UltraCheckEditor chkOppositeDoors;
        private UltraCheckEditor chkIsNotStony;
        #endregion
        #region Constructors

        /// <summary>
        /// Used for template and list editing: the base receives the input mode and a null binding
        /// source, and the source is chosen here instead. InitializeComponent must run before
        /// CreatePresenter because the presenter is handed this view. CreatePresenter must run
        /// before the switch because the default branch reads ViewPresenter.TemplateList.
        /// </summary>
        public BuildingRequirementsUserControl(ComponentInputModeType inputMode) : base(inputMode, null)
        {
            InitializeComponent();
            CreatePresenter();

            // Only ComponentInputModeType.Template binds to a type, the generic Aspect of
            // BuildingRequirementsData and BuildingRequirementsTemplate, rather than to a data
            // instance. Every other mode value falls to the default branch and uses the
            // presenter's template list.
            switch (ViewInputMode)
            {
                case ComponentInputModeType.Template:
                    SetSource(typeof(DomainModel.Aspects.Aspect<BuildingRequirementsData, BuildingRequirementsTemplate>));
                    break;
                default:
                    SetSource(ViewPresenter.TemplateList);
                    break;
            }
        }

        /// <summary>
        /// Used for editing a single component: the caller supplies the BindingSource, which goes
        /// straight to the base, and the mode is fixed to SingleComponentMode. For that reason,
        /// this constructor never calls SetSource.
        /// </summary>
        public BuildingRequirementsUserControl(BindingSource bindingSource) : base(ComponentInputModeType.SingleComponentMode, bindingSource)
        {
            InitializeComponent();
            CreatePresenter();
        }

        /// <summary>
        /// Builds the presenter only when OperationInfoBase.IsInDesignMode is not true, so the
        /// designer can create the control without the service locator. In design mode
        /// ViewPresenter is left unassigned here.
        /// </summary>
        private void CreatePresenter()
        {
            if (OperationInfoBase.IsInDesignMode != true)
            {
                // Four services are resolved from ServiceLocator.Container: the project manager,
                // the plugin module info container, the license provider and the module host
                // provider. They are passed, together with this view, to the
                // BuildingRequirementsViewPresenter constructor.
                var aProjectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var aPluginInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
                var aModuleHostProvider = ServiceLocator.Container.Resolve<ModuleHostProvider>();
                // Assigning through base.ViewPresenter stores the presenter on ViewComponentBase,
                // which is where the mode-based constructor later reads TemplateList.
                base.ViewPresenter = new BuildingRequirementsViewPresenter(this, aProjectManager, aPluginInfoContainer, licenseProvider, aModuleHostProvider);
            }
        }
        #endregion

        /// <summary>
        /// The order matters: the base initialisation runs first, then the combos receive their
        /// enum values, and only then are bindings set. Binding a combo before it has its value
        /// list would leave it without items to match the bound value against.
        /// </summary>
        public override void Init()
        {
            base.Init();
            InitializeControls();
            SetBindings();
        }

        /// <summary>
        /// Each call binds one combo to the localized values of one enum type through
        /// ControlsHelper.BindLocalizedEnum. All twenty combo editors declared above are covered
        /// here. Check boxes, text and numeric editors are not touched.
        /// </summary>
        private void InitializeControls()
        {
            ControlsHelper.BindLocalizedEnum(cmbYearOfBuildingDecreeType, typeof(YearOfBuildingDecreeType));
            ControlsHelper.BindLocalizedEnum(cmbFacadeDistributionType, typeof(FacadeDistributionType));
            ControlsHelper.BindLocalizedEnum(cmbHeatGenerationType, typeof(HeatGenerationType));
            // The enum type here is not named after the combo: cmbTransmissionLossClass lists
            // CertaintyClass values. Check the type passed, not the control name, when changing a
            // list.
            ControlsHelper.BindLocalizedEnum(cmbTransmissionLossClass, typeof(CertaintyClass));
            ControlsHelper.BindLocalizedEnum(cmbEnergyPerformance, typeof(EnergyPerformanceType));
            // cmbEnergyPerformance and cmbEnergyPerformanceLabel are separate lists, backed by
            // EnergyPerformanceType and EnergyLabelClass respectively.
            ControlsHelper.BindLocalizedEnum(cmbEnergyPerformanceLabel, typeof(EnergyLabelClass));
            ControlsHelper.BindLocalizedEnum(cmbHeatConductionType, typeof(GroundHeatConductionType));
            ControlsHelper.BindLocalizedEnum(cmbGroundWaterLevel, typeof(GroundWaterLevel));
            ControlsHelper.BindLocalizedEnum(cmbResidentialTypeSingleStorey, typeof(ResidentialTypeSingleStorey));
            ControlsHelper.BindLocalizedEnum(cmbNumberOfNeighboringApartments, typeof(NumberOfNeighboringApartmentsType));
            ControlsHelper.BindLocalizedEnum(cmbBuildingShapeType, typeof(BuildingShapeType));
            ControlsHelper.BindLocalizedEnum(cmbBuildingWithHoodType, typeof(BuildingWithHoodType));
            ControlsHelper.BindLocalizedEnum(cmbBuildingWithoutHoodType, typeof(BuildingWithoutHoodType));
            ControlsHelper.BindLocalizedEnum(cmbMultiStoreyBuildingType, typeof(MultiStoreyBuildingType));
            ControlsHelper.BindLocalizedEnum(cmbFacadeType, typeof(FacadeType));
            ControlsHelper.BindLocalizedEnum(cmbBuildType, typeof(BuildType));
            ControlsHelper.BindLocalizedEnum(cmbFloorConstructionMassType, typeof(FloorConstructionMassType));
            // cmbThermalMassType is backed by ThermalMassTypeBuilding. Likewise,
            // cmbFloorConstructionMassType above uses its own enum, FloorConstructionMassType.
            ControlsHelper.BindLocalizedEnum(cmbThermalMassType, typeof(ThermalMassTypeBuilding));
            ControlsHelper.BindLocalizedEnum(cmbBuildingKind, typeof(BuildingKind));
            // The Qv10 type combo is filled like the others. Its measured and specific numeric
            // editors receive no values here.
            ControlsHelper.BindLocalizedEnum(cmbQv10Type, typeof(Qv10Type));
        }
    }
}

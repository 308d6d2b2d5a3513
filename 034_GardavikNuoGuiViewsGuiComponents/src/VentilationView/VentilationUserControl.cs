/*
 * A Windows Forms user control for editing a room's or a template's ventilation and infiltration
 * settings through data binding, with a presenter driving it as the view. The constructor chooses
 * the ventilation binding source, builds the child grid-list and balance controls, and only then
 * creates the presenter, because the view properties return those controls. EndInitView then
 * composes the binding, visibility, enabled and highlight containers, performs the binding,
 * refreshes everything, applies highlights and subscribes to external events. Dispose undoes that
 * subscription and disposes the objects the control owns, including the binding source it creates
 * itself in template mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using EO.WebBrowser;

using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.Presenters.GuiComponents.VentilationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library.InheritedControls;


namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView
{
    public partial class VentilationUserControl : BindingUserControl, IVentilationView
    {
        //
        // ReSharper disable InconsistentNaming
        //
        // DO NOT (!!!!!) modify this mask here ( "nnnnnn.nn" ), in case of changes perform it in the Constants class!!!
        //
        private const string MaskInput6P2D = "nnnnnn.nn";
        /// <summary>
        /// Each 'n' in these masks holds one digit, and the digit counts before and after the point
        /// match the name: "nnnnn.nnn" takes up to five integer and three decimal digits, so
        /// 99999.999 at most.
        /// </summary>
        private const string MaskInput5P3D = "nnnnn.nnn";
        private const string MaskInput3P2D = "nnn.nn";
        private const string MaskInput4P1D = "nnnn.n";
        private const string MaskInput2P6D = "nn.nnnnnn";
        private const string MaskInput1P3D = "n.nnn";
        private const string MaskInput1P2D = "n.nn";
        //
        // ReSharper restore InconsistentNaming
        //

        private readonly BindingSource _bsVentilation;
        /// <summary>
        /// Unlike _bsVentilation these sources are not readonly, so methods other than the
        /// constructor can assign them; they are set up in CreateBindingSources, which the
        /// constructor calls before the child controls and the presenter exist.
        /// </summary>
        private BindingSource _bsVentilationData;
        private BindingSource _bsInfiltration;
        private BindingSource _bsInfiltrationHeatLoss;
        private BindingSource _bsInfiltrationHeatLossFlowRate;
        private BindingSource _bsInfiltrationCoolingNeed;
        private BindingSource _bsInfiltrationCoolingNeedFlowRate;
        private BindingSource _bsInfiltrationBuildingSimulation;
        private BindingSource _bsInfiltrationBuildingSimulationFlowRate;
        private BindingSource _bsInfiltrationEpg;
        private BindingSource _bsVentilationProperties;
        private BindingSource _bsVentilationHeatLoss;
        private BindingSource _bsVentilationHeatLossFlowRate;
        private BindingSource _bsVentilationBuildingSimulation;
        private BindingSource _bsVentilationBuildingSimulationFlowRates;
        private BindingSource _bsVentilationBuildingSimulationFlowRateOpenWindows;
        private BindingSource _bsVentilationEpg;
        private BindingSource _bsVentilationEpgFlowRate;
        private BindingSource _bsPersonDensity;
        private BindingSource _bsVentilationOpenCombustionUnit;
        private BindingSource _bsVentilationLocalHeatRecoverySystemX;

        /// <summary>
        /// These controls are created in CreateAirExchangeBuildingPartsGridLists and are returned
        /// by the AirExchangeBuildingParts*GridListView properties, so they stay null in design
        /// mode and until that call has run.
        /// </summary>
        private AirExchangeBuildingPartsGridListUserControl _grdAirExchangeBuildingPartsBuildingSimulation;
        private AirExchangeBuildingPartsGridListUserControl _grdAirExchangeBuildingPartsHeatLoss;
        /// <summary>
        /// These are returned by the VentilationBalance*View properties and are null until
        /// CreateVentilationBalanceUserControls has run.
        /// </summary>
        private VentilationBalanceBuildingSimulationUserControl _ventilationBalanceBuildingSimulation;
        private VentilationBalanceHeatLossUserControl _ventilationBalanceHeatLoss;
        /// <summary>
        /// Readonly and assigned only outside design mode, so in the designer it stays null.
        /// </summary>
        private readonly EventAggregator _eventAggregator;

        private Room _room;

        /// <summary>
        /// Disposed in Dispose with a null check, since it may not have been assigned.
        /// </summary>
        private IContainer components;
        private HelpProvider helpProvider1;
        private HelpProvider helpProvider2;
        private TableLayoutPanel tblVentilationData;
        private UltraExpandableGroupBox egbOpenCombustionUnit;
        private UltraExpandableGroupBoxPanel egbpOpenCombustionUnit;
        private TableLayoutPanelExtended tblOpenCombustionUnit;
        private UltraLabel lblType;
        private UltraCheckEditor chkZoneHasOpenCombustionUnit;
        private UltraLabel lblPowerUnit;
        private UltraLabel lblPower;
        private SelectOnTabNumericEditor unePower;
        private UltraComboEditor cmbType;
        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel egbpDescription;
        private TableLayoutPanelExtended tblDescription;
        private UltraLabel lblName;
        private UltraTextEditor txtName;
        private UltraLabel lblDescription;
        private UltraTextEditor txtDescription;
        private UltraLabel lblVisualisation;
        private UltraColorPicker colVisualisation;
        private UltraExpandableGroupBox egbVentilationBalance;
        private UltraExpandableGroupBoxPanel egbpVentilationBalance;
        private TableLayoutPanelExtended tblVentilationBalance;
        private UltraExpandableGroupBox egbAirExchangeByBuildingParts;
        private UltraExpandableGroupBoxPanel egbpAirExchangeByBuildingParts;
        private TableLayoutPanelExtended tblAirExchangeByBuildingParts;
        private UltraLabel lblAirExchangeBuildingSimulation;
        private UltraLabel lblAirExchangeHeatLoss;
        private UltraExpandableGroupBox egbCirculationFactor;
        private UltraExpandableGroupBoxPanel egbpCirculationFactor;
        private TableLayoutPanelExtended tblCirculationFactor;
        private UltraLabel lblCirculationRate;
        private UltraComboEditor cmbCirculationRate;
        private SelectOnTabNumericEditor uneCirculationRateCustom;
        private UltraLabel lblCirculationRateUnit;
        private UltraLabel lblCirculationRateMethod2017;
        private UltraComboEditor cmbCirculationRateMethod2017;
        private SelectOnTabNumericEditor uneCirculationRateMethod2017Custom;
        private UltraLabel lblCirculationRateMethod2017Unit;
        private UltraExpandableGroupBox egbVentilation;
        private UltraExpandableGroupBoxPanel egbPanelVentilation;
        private TableLayoutPanelExtended tblVentilation;
        private SelectOnTabNumericEditor uneFlowRate;
        private UltraLabel lblFlowRate;
        private UltraLabel lblLocalHeatRecoverySystemXValue;
        private UltraComboEditor cmbSpecifiesSupplyFlow;
        private UltraLabel lblSpecifiesSupplyFlow;
        private UltraCheckEditor chkUsesMaximumPurgeCapacityForCoolingNeed;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel3;
        private UltraComboEditor cmbVentilationUnitHeatLoss;
        private UltraLabel lblVentilationFactorHeatLoss;
        private TableLayoutPanelExtended tableLayoutPanelVentilationFlowRatesHeatLoss;
        private SelectOnTabNumericEditor uneVentilationHeatLoss;
        private SelectOnTabNumericEditor uneVentilationFactorHeatLoss;
        private UltraComboEditor cmbVentilationTypeHeatLoss;
        private UltraLabel lblVentilationHeatLoss;
        private UltraCheckEditor chkUsesMaximumSystemCapacityForCoolingNeed;
        private UltraLabel lblPurgeVentilationProvision;
        private UltraComboEditor cmbPurgeVentilationProvision;
        private UltraComboEditor cmbSupplySource;
        private UltraLabel lblSupplySource;
        private UltraLabel lblEpgVentilation;
        private UltraLabel lblVentilationFactorBuildingSimulation;
        private SelectOnTabNumericEditor uneVentilationFactorBuildingSimulation;
        private UltraComboEditor cmbVentilationTypeBuildingSimulation;
        private UltraLabel lblVentilationBuildingSimulation;
        private UltraLabel lblWindSpeedFlowRatesOpenWindows;
        private UltraLabel lblWindSpeed0msOpenWindows;
        private SelectOnTabNumericEditor uneWindSpeed0msOpenWindows;
        private UltraLabel lblWindSpeed3msOpenWindows;
        private SelectOnTabNumericEditor uneWindSpeed3msOpenWindows;
        private UltraLabel lblWindSpeed6msOpenWindows;
        private SelectOnTabNumericEditor uneWindSpeed6msOpenWindows;
        private UltraLabel lblWindSpeedOpenWindows;
        private UltraComboEditor cmbWindSpeedUnitOpenWindows;
        private UltraLabel lblVentilationFlowRatesBuildingSimulation;
        private TableLayoutPanelExtended tblVentilationFlowRatesBuildingSimulation;
        private UltraLabel lblVentilationDayBuildingSimulation;
        private SelectOnTabNumericEditor uneVentilationDayBuildingSimulation;
        private UltraLabel lblVentilationNightBuildingSimulation;
        private SelectOnTabNumericEditor uneVentilationNightBuildingSimulation;
        private UltraLabel lblVentilationNightVentilationBuildingSimulation;
        private SelectOnTabNumericEditor uneVentilationNightVentilationBuildingSimulation;
        private UltraComboEditor cmbVentilationUnitBuildingSimulation;
        private UltraCheckEditor chkUsesFlowRate;
        private SelectOnTabNumericEditor uneLocalHeatRecoverySystemXValue;
        private UltraComboEditor cmbLocalHeatRecoverySystemXUnit;
        private UltraComboEditor cmbFlowRateUnit;
        private UltraExpandableGroupBox egbPersonsForVentilation;
        private UltraExpandableGroupBoxPanel egbpPersonsForVentilation;
        private TableLayoutPanelExtended tblPersonsForVentilation;
        private UltraComboEditor cmbUnit;
        private SelectOnTabNumericEditor uneValueBasedOnUnit;
        private UltraLabel lblValueBasedOnUnit;
        private UltraExpandableGroupBox egbInfiltration;
        private UltraExpandableGroupBoxPanel egbpInfiltration;
        private TableLayoutPanelExtended tblInfiltration;
        private UltraLabel lblInfiltrationTypeHeatLoss;
        private UltraComboEditor cmbInfiltrationTypeHeatLoss;
        private SelectOnTabNumericEditor uneInfiltrationFlowRateHeatLoss;
        private SelectOnTabNumericEditor uneQv10;
        private UltraComboEditor cmbInfiltrationFlowRateUnitHeatLoss;
        private UltraLabel lblQv10Unit;
        private UltraLabel lblInfiltrationTypeCoolingNeed;
        private UltraComboEditor cmbInfiltrationTypeCoolingNeed;
        private SelectOnTabNumericEditor uneInfiltrationFlowRateCoolingNeed;
        private UltraComboEditor cmbInfiltrationFlowRateUnitCoolingNeed;
        private UltraLabel lblInfiltrationTypeBuildingSimulation;
        private UltraComboEditor cmbInfiltrationTypeBuildingSimulation;
        private UltraLabel lblWindSpeedFlowRatesInfiltration;
        private UltraLabel lblWindSpeed0msInfiltration;
        private SelectOnTabNumericEditor uneWindSpeed0msInfiltration;
        private UltraLabel lblWindSpeed3msInfiltration;
        private SelectOnTabNumericEditor uneWindSpeed3msInfiltration;
        private UltraLabel lblWindSpeedInfiltration;
        private UltraComboEditor cmbWindSpeedUnitInfiltration;
        private UltraLabel lblInfiltrationTypeEpg;
        private SelectOnTabNumericEditor uneInfiltrationFlowRateEpg;
        private UltraLabel lblInfiltrationFlowRateEpgUnit;
        private UltraComboEditor cmbInfiltrationTypeEpg;
        private SelectOnTabNumericEditor uneWindSpeed6msInfiltration;
        private UltraLabel lblWindSpeed6msInfiltration;
        private TableLayoutPanelExtended tblInfiltrationHeatLoss;
        private TableLayoutPanelExtended tblInfiltrationHeatLossUnit;
        private TableLayoutPanelExtended tblWindSpeedInfiltration;
        private UltraPanel pnlAirExchangeBuildingPartsBuildingSimulation;
        private UltraPanel pnlAirExchangeBuildingPartsHeatLoss;
        private UltraPanel pnlVentilationBalanceHeatLoss;
        private UltraPanel pnlVentilationBalanceBuildingSimulation;
        private UltraButton ultraButtonSetToDefaultFlowRateUnit;
        private UltraLabel lblFacadeDistributionType;
        private UltraComboEditor cmbFacadeDistributionType;
        private TableLayoutPanelExtended tableLayoutFacadeDistribution;

        /// <summary>
        /// Holds the disposables this control owns, beyond those in components. In template mode it
        /// receives the binding source the constructor creates; a source passed in by the caller is
        /// not added, so disposing it stays with that caller. Dispose skips null entries.
        /// </summary>
        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();

        /// <summary>
        /// The order of steps below matters: the mode property is set first, then
        /// InitializeComponent runs, then the binding source is chosen, and only outside design
        /// mode are the combos, binding sources, child controls and presenter created.
        /// </summary>
        public VentilationUserControl(BindingSource bsVentilation, ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            // The get-only auto-property can only be set in the constructor; it is set before
            // InitializeComponent so it holds the mode before any later step reads it, and the
            // base constructor receives the same value.
            ComponentInputModeType = componentInputModeType;

            // Creates the child controls that the following steps fill and lay out, so it must run
            // before FillComboBoxes and the binding setup.
            InitializeComponent();

            //
            // This form is also used by BuildingDesigner.
            // In this case datasource will be null and
            // we need to create it and disposed it later.
            //
            if (componentInputModeType == ComponentInputModeType.BuildingDesignerTemplate)
            {
                // In template mode the bsVentilation argument is ignored and a new source is
                // built, typed to the Aspect wrapper with an empty data member. FollowTemplate
                // casts Current to this same type, so the two must stay in step.
                _bsVentilation = new BindingSource(typeof(Aspect<VentilationData, VentilationTemplate>), string.Empty);
                // The control created this source, so it registers it here to dispose it in
                // Dispose.
                _disposableControls.Add(_bsVentilation);
            }
            else
            {
                // In the other modes the caller's source is used as is and not added to
                // _disposableControls.
                _bsVentilation = bsVentilation;
            }

            // Under the designer none of the following runs, so the binding sources, child
            // controls, event aggregator and presenter stay unset.
            if (!OperationInfoBase.IsInDesignMode)
            {
                // Combo items are filled before the binding sources are created, so the combos
                // already hold their items when the bindings are applied later in EndInitView.
                FillComboBoxes();
                CreateBindingSources();

                // Layout is suspended while the child grid lists and balance controls are added
                // and resumed once both exist, so the panel is laid out once rather than after
                // each addition.
                OverallSuspendLayout();

                // NOTE: If remove this,  then remember the point 3 below.
                CreateAirExchangeBuildingPartsGridLists(); // 1) "AirExchangeByBuildingParts" BuildingSimulation / HeatLoss

                // Builds the controls that the VentilationBalance*View properties return.
                CreateVentilationBalanceUserControls(); // 2) "VentilationBalance" BuildingSimulation / HeatLoss

                OverallResumeLayout();

                // Kept in a field because SubscribeToExternalEvents and
                // UnsubscribeFromExternalEvents run after the constructor.
                _eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();

                // The undo/redo area is passed only to the presenter. The presenter gets this
                // view, and the view's grid-list and balance properties return null until the
                // calls above have run, which is why the presenter is created last.
                var undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();

                // 3) The "Presenter" must be created after CreateAirExchangeBuildingPartsGridLists()
                Presenter = new VentilationPresenter(this, _eventAggregator, undoRedoArea);
            }
        }

        /// <summary>
        /// True only in BuildingDesignerTemplate mode, and there when there is no current item or
        /// the current aspect's IsOverriden is false. For example, in template mode with an
        /// overridden aspect it is false, and in any other mode it is false whatever Current holds.
        /// </summary>
        private bool FollowTemplate => ComponentInputModeType ==
                                ComponentInputModeType.BuildingDesignerTemplate &&
                                (_bsVentilation.Current == null ||
                                 ((Aspect<VentilationData, VentilationTemplate>)
                                   _bsVentilation.Current).IsOverriden == false);

        /// <summary>
        /// Resolved from the service locator on every access rather than cached, so each read gets
        /// whatever the container returns at that moment.
        /// </summary>
        private IProjectManager ProjectManager =>
            ServiceLocator.Container.Resolve<IProjectManager>();

        /// <summary>
        /// With no current project version there are no settings to read, so Method2017 is used as
        /// the fallback method.
        /// </summary>
        private HeatLossCalculationMethod HeatLossCalculationMethod => ProjectManager.CurrentProjectVersion == null
            ? HeatLossCalculationMethod.Method2017
            : ProjectManager.CurrentProjectVersion.Settings.HeatLossCalculationSettings.CalculationMethod;

        #region IVentilationView Implementation

        /// <summary>
        /// Get-only, so the mode chosen at construction cannot change for the life of the control.
        /// </summary>
        public ComponentInputModeType ComponentInputModeType { get; }

        /// <summary>
        /// Returns the field directly, so it is null in design mode and until the constructor has
        /// created the grid lists.
        /// </summary>
        public IAirExchangeBuildingPartsGridListView AirExchangeBuildingPartsBuildingSimulationGridListView =>
            _grdAirExchangeBuildingPartsBuildingSimulation;

        public IAirExchangeBuildingPartsGridListView AirExchangeBuildingPartsHeatLossGridListView =>
            _grdAirExchangeBuildingPartsHeatLoss;

        public IVentilationBalanceBuildingSimulationView VentilationBalanceBuildingSimulationView =>
            _ventilationBalanceBuildingSimulation;

        public IVentilationBalanceHeatLossView VentilationBalanceHeatLossView =>
            _ventilationBalanceHeatLoss;

        /// <summary>
        /// Each step depends on the earlier ones: the containers must be composed before the
        /// binding is performed, values are refreshed after binding, highlights are applied once
        /// the values are in place, and external events are subscribed only at the end, once the
        /// view is complete.
        /// </summary>
        public void EndInitView()
        {
            // The five Compose calls only build the containers; nothing is bound until
            // PerformBindingControlContainer runs.
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeEnabledComponentControlContainer();
            ComposeHighlightComponentControlContainer();

            // Must call Perform After Compose.
            PerformBindingControlContainer();

            // Runs after the binding so the refresh works on bound values.
            UpdateAll();

            // Applied after UpdateAll so the highlights reflect the refreshed state.
            PerformHighlightComponentControlContainer();
            // Dispose undoes this with UnsubscribeFromExternalEvents.
            SubscribeToExternalEvents();
        }

        #endregion

        public event EventHandler<RoomEventArgs> RoomChanged;

        public event EventHandler DefaultUnitRequested;


        #region IDispose Implementation

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components",
            Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true, not when the object is finalized.
            if (disposing)
            {
                // Unsubscribing first stops external events from reaching the control while its
                // bindings and child objects are being disposed.
                UnsubscribeFromExternalEvents();

                // Null entries are filtered out, so a null added to the list does not throw here.
                foreach (var disposableControl in _disposableControls
                    .Where(disposableControl => disposableControl != null))
                {
                    disposableControl.Dispose();
                }

                // components may never have been assigned, so the null-conditional call avoids an
                // exception.
                components?.Dispose();
            }

            // Runs in both cases, after this control's own cleanup, so the base class still
            // releases its resources.
            base.Dispose(disposing);
        }

        #endregion
    }
}

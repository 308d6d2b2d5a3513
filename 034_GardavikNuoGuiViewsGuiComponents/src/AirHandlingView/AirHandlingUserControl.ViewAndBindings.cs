/*
 * Edits one air handling unit in a Windows Forms control by tying its designer-built controls to a
 * set of binding sources and handing the view to an AirHandlingPresenter. The constructor creates
 * the binding sources, the time schedule, the temperature grids and the combo lists. It then
 * resolves the project manager and builds the presenter, which receives this view and can reach it
 * through the IAirHandlingView members. EndInitView runs afterwards: it sets up the charts,
 * composes the binding and state containers, then applies them with layout suspended.
 * UpdateHeatRecovery later reapplies only visibility, enabled state and the heat recovery controls
 * from those same containers, and Dispose releases the tracked disposables and the designer
 * components.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.NuoGui.Views.GuiComponents.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
    public partial class AirHandlingUserControl : BindingUserControl, IAirHandlingView
    {
        /// <summary>
        /// Disposables released by Dispose, and only when disposing is true. The reference is
        /// readonly, so one list serves the whole lifetime of the control, and Dispose walks
        /// exactly the entries present at the moment it runs. Entries are disposed in the order
        /// they were added.
        /// </summary>
        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();
        /// <summary>
        /// Line colour handed to InitializeChart for chaDay and chaNight. It is readonly and per
        /// instance, so it is fixed once the control is built, and because both supply air charts
        /// read this one field, changing it recolours both together.
        /// </summary>
        private readonly Color _outsideTemperatureColor = Color.Green;
        private readonly Color _airTemperatureColor = Color.Blue;
        /// <summary>
        /// Used only for the two return charts, chaReturnDay and chaReturnNight. The supply charts
        /// take _outsideTemperatureColor, so the chart colours split exactly along supply versus
        /// return curves.
        /// </summary>
        private readonly Color _returnTemperatureColor = Color.Red;

        /// <summary>
        /// Builds the editor around the supplied air handling binding source. In the designer only
        /// the generated controls are built. There is no service locator, project manager or
        /// presenter, so none of the data setup below may run.
        /// </summary>
        public AirHandlingUserControl(BindingSource bsAirHandling, ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            // Runs first and on both paths, so every designer control exists before anything else
            // touches it. In design mode this is the only setup that happens. At runtime the steps
            // below and EndInitView later work on controls such as the charts, combo boxes, grids
            // and library links that the designer code creates here.
            InitializeComponent();

            // Stored before the design-mode check so the field is set even in the designer. The
            // binding sources created next hang off this source.
            _bsAirHandling = bsAirHandling;

            // A static flag chooses between the designer path and the runtime path. When it is
            // true, nothing in this block runs, so _projectManager and Presenter stay unset.
            // HeatLossCalculationMethod reads _projectManager without a null check, so it can only
            // be used on the runtime path.
            if (OperationInfoBase.IsInDesignMode == false)
            {
                // Binding sources come first. The time schedule, temperature grids, combo boxes
                // and the presenter all work on them.
                CreateBindingSources();
                // The time schedule is set up in two steps, creation and then initialization, and
                // both finish before the presenter exists. The presenter therefore finds the
                // schedule control that TimeScheduleView hands out already in place when it is
                // built a few lines below.
                CreateTimeSchedule();
                // Initialization follows creation in this order and nowhere else. Neither
                // EndInitView nor UpdateHeatRecovery repeats either step, so the schedule is set
                // up once per control instance.
                InitializeTimeSchedule();

                // The four grids returned by TemperatureCurveDayView, TemperatureCurveNightView,
                // ReturnTemperatureCurveDayView and ReturnTemperatureCurveNightView are prepared
                // here. This happens before the presenter is built, so all four can be reached
                // through the view interface from the presenter's first call.
                CreateTemperatureGridLists();

                // Neither EndInitView nor UpdateHeatRecovery calls FillComboBoxes again, so the
                // item lists set here stay for the life of the control. They are filled before
                // EndInitView binds the combo boxes' Value property through the binding container.
                FillComboBoxes();

                // The presenter is created last. By then every binding source, grid and combo box
                // it may reach through this view already exists.
                _projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                // The project manager is kept in a field because HeatLossCalculationMethod reads
                // it on every access. The presenter gets this view together with the project
                // manager, the event aggregator and the undo-redo area, all resolved from the same
                // ServiceLocator container. The view itself keeps only the project manager and the
                // Presenter reference.
                Presenter = new AirHandlingPresenter(this, _projectManager, ServiceLocator.Container.Resolve<EventAggregator>(), ServiceLocator.Container.Resolve<UndoRedoArea>());
            }
        }

        /// <summary>
        /// Hard cast of the current item. It is null when the source has no current item, and it
        /// throws if the source holds another type. Members that dereference it, such as
        /// OperationSchedule, then fail with a null reference.
        /// </summary>
        private AhuData CurrentAirHandlingData => (AhuData)_bsAirHandlingData.Current;

        private ResidentialMethodology CurrentResidentialMethodology => (ResidentialMethodology)_bsResidentialMethodology.Current;

        private HeatRecovery CurrentHeatRecovery => (HeatRecovery)_bsHeatRecovery.Current;

        /// <summary>
        /// Falls back to Method2017 while no project version is loaded, so the view can
        /// still decide what to show before a project is open.
        /// </summary>
        private HeatLossCalculationMethod HeatLossCalculationMethod
        {
            // Nothing is cached. Every read asks the project manager again, so once a project
            // version is loaded or switched, the next read returns that version's calculation
            // method.
            get
            {
                // Only the project version is checked for null. Settings and
                // HeatLossCalculationSettings are dereferenced directly, so both must be present
                // whenever a version is loaded.
                if (_projectManager.CurrentProjectVersion != null)
                {
                    // Reads the method stored in the loaded version's settings. For example, a
                    // project whose settings hold a method other than Method2017 yields that
                    // method here, but only while its version is the current one.
                    return _projectManager.CurrentProjectVersion.Settings.HeatLossCalculationSettings.CalculationMethod;
                }
                return HeatLossCalculationMethod.Method2017;
            }
        }
        #region IAirHandlingView
        /// <summary>
        /// Inside this class the name ComponentInputModeType refers to this property, not to the
        /// enum type. The library link setups below therefore copy the base class's
        /// ComponentInputMode, so every link carries the same input mode as this control.
        /// </summary>
        public ComponentInputModeType ComponentInputModeType => ComponentInputMode;

        /// <summary>
        /// Read straight from the current item with no null check. It is only valid once the air
        /// handling data source has a current item.
        /// </summary>
        public OperationModeSchedule OperationSchedule => CurrentAirHandlingData.OperationSchedule;

        /// <summary>
        /// Returns the field directly, with no lazy creation. Its value depends on the
        /// constructor's schedule steps having run, which only happens outside design mode.
        /// </summary>
        public ITimeScheduleView TimeScheduleView => _timeScheduleUserControl;

        /// <summary>
        /// The library link binds the chosen schedule to the OperationSchedule property of the air
        /// handling data, not of the air handling itself.
        /// </summary>
        public void SetOperationModeSchedule(IEnumerable<OperationModeSchedule> operationModeScheduleLibraryItems)
        {
            // Each link gets its own key string. Operating times use TimeScheduleInstallation,
            // while both distribution net links below share Distribution.
            lnk2OperatingTimesLibrary.Key = "TimeScheduleInstallation";
            // The mode is copied onto the link on every call. Calling SetOperationModeSchedule
            // again with a new item list reconfigures the same link with the same key and mode.
            lnk2OperatingTimesLibrary.ComponentInputModeType = ComponentInputModeType;
            // Binds against _bsAirHandlingData, the same source from which OperationSchedule reads
            // its current item. The link and the OperationSchedule property therefore refer to the
            // same AhuData.
            lnk2OperatingTimesLibrary.SetListItemsAndBinding(operationModeScheduleLibraryItems, _bsAirHandlingData, DefaultNames.PropertyNames.OperationSchedule);
        }

        /// <summary>
        /// Pushed by the caller as finished text. The label is not in the binding container, so no
        /// binding step here ever changes it.
        /// </summary>
        public void SetAveragePercentage(string averagePercentage)
        {
            // The string is shown exactly as given, with no formatting or rounding. The label
            // changes only when SetAveragePercentage is called again, so a stale percentage stays
            // visible until then.
            lblAveragePercentage.Text = averagePercentage;
        }

        /// <summary>
        /// Each interface property returns a different grid field. All four share the
        /// ITemperatureGridListView type, so swapping two fields here would still compile and would
        /// quietly route day data to a night grid, or supply data to a return grid.
        /// </summary>
        public ITemperatureGridListView TemperatureCurveDayView => _grdTemperaturePointsDay;
        public ITemperatureGridListView TemperatureCurveNightView => _grdTemperaturePointsNight;
        /// <summary>
        /// The return curve properties mirror the supply ones above: one grid for day and one for
        /// night, each paired with its own chart that uses the return temperature colour.
        /// </summary>
        public ITemperatureGridListView ReturnTemperatureCurveDayView => _grdReturnTemperaturePointsDay;
        public ITemperatureGridListView ReturnTemperatureCurveNightView => _grdReturnTemperaturePointsNight;

        #endregion IAirHandlingView

        public event EventHandler ViewUpdated;

        /// <summary>
        /// Heating and cooling share the "Distribution" library key and the same property name.
        /// They differ only in the coil binding source the selection is written to.
        /// </summary>
        public void SetDistributionNetHeating(IEnumerable<DistributionNet> distributionNetLibraryItems)
        {
            // Key and input mode are assigned on every call before the list and binding are set,
            // just like the operating times link.
            lnk2DistributionNetHeating.Key = "Distribution";
            lnk2DistributionNetHeating.ComponentInputModeType = ComponentInputModeType;
            // _bsHeatingCoil is not a key of the binding container, which lists
            // _bsHeatingCoilPower instead. This link is the only binding against the heating coil
            // source among the methods here.
            lnk2DistributionNetHeating.SetListItemsAndBinding(distributionNetLibraryItems, _bsHeatingCoil, DefaultNames.PropertyNames.DistributionNet);
        }

        /// <summary>
        /// Mirrors SetDistributionNetHeating. The two can be called in either order, because each
        /// one writes only its own link.
        /// </summary>
        public void SetDistributionNetCooling(IEnumerable<DistributionNet> distributionNetLibraryItems)
        {
            lnk2DistributionNetCooling.Key = "Distribution";
            lnk2DistributionNetCooling.ComponentInputModeType = ComponentInputModeType;
            // Writes the selection through _bsCoolingCoil, which, like the heating coil source, is
            // absent from the binding container. The cooling coil power fields bind through
            // _bsCoolingCoilPower instead.
            lnk2DistributionNetCooling.SetListItemsAndBinding(distributionNetLibraryItems, _bsCoolingCoil, DefaultNames.PropertyNames.DistributionNet);
        }

        #region View Operations

        /// <summary>
        /// Order matters here. Every Compose step builds a container that the matching Perform step
        /// reads, so all composing happens first. The charts are set up before any binding is
        /// applied. Layout is suspended around the Perform and update steps so controls are not
        /// laid out again for each change.
        /// </summary>
        public void EndInitView()
        {
            // Comes first, ahead of chart setup and every Compose step. Whatever it changes on the
            // supply and exhaust controls is therefore already in place when binding and
            // visibility are applied later in this method.
            InitializeSupplyAndExhaustPower();

            // Day and night curves of supply air use the outside temperature colour. The return
            // curves use the return temperature colour.
            InitializeChart(chaDay, _outsideTemperatureColor);
            // Each chart is set up separately with its own colour. The day and night pairs are
            // independent, so one chart can be restyled without affecting its partner.
            InitializeChart(chaNight, _outsideTemperatureColor);
            InitializeChart(chaReturnDay, _returnTemperatureColor);
            InitializeChart(chaReturnNight, _returnTemperatureColor);
            // ComposeBindingControlContainer only assigns a new dictionary to
            // BindingControlContainer. No control is bound until PerformBindingControlContainer
            // reads that dictionary, after the remaining Compose steps.
            ComposeBindingControlContainer();
            // The container composed here is the one UpdateHeatRecovery reuses. Adding a control
            // to it affects the first display and every later heat recovery refresh.
            ComposeVisibilityComponentControlContainer();
            // Composed now, although its Perform step is the last one in this method. It cannot
            // move to that point alone, because UpdateHeatRecovery performs the same container
            // without composing it and relies on it already existing.
            ComposeVisibilityGroupBoxControlContainer();
            // Enabled state, like component visibility, is composed once here and reapplied by
            // UpdateHeatRecovery.
            ComposeEnabledComponentControlContainer();
            // Highlighting is composed and performed only in EndInitView. UpdateHeatRecovery never
            // touches it, so the highlight state applied here stays until EndInitView runs again.
            ComposeHighlightComponentControlContainer();
            OverallSuspendLayout();
            // Binding is applied before the visibility, enabled and highlight steps, so those
            // steps run once the controls are bound to the current items of their sources.
            PerformBindingControlContainer();
            PerformVisibilityComponentControlContainer();
            // Enabled state follows component visibility. UpdateHeatRecovery uses the same order,
            // so both paths apply the two containers alike.
            PerformEnabledComponentControlContainer();
            // Highlighting is the last of the component-level Perform steps and is applied after
            // binding, visibility and enabled state.
            PerformHighlightComponentControlContainer();
            // The heat recovery and air distribution updates run after the component visibility
            // and enabled states are applied. Group box visibility comes after them, so it
            // reflects the final state of the controls inside.
            UpdateHeatRecoveryRelatedControls();
            // UpdateAirDistribution is called only here, not in UpdateHeatRecovery. Among the
            // methods here, air distribution controls are therefore refreshed once, when the view
            // is initialized.
            UpdateAirDistribution();
            PerformVisibilityGroupBoxControlContainer();
            // Resumes the layout suspended before the Perform steps. Each OverallSuspendLayout
            // here has exactly one matching OverallResumeLayout in the same method.
            OverallResumeLayout();
        }

        /// <summary>
        /// Reuses the containers that EndInitView composed and does not compose them again. It must
        /// therefore only be called after EndInitView. Binding and highlighting are left as they
        /// are; only visibility, enabled state and heat recovery controls are refreshed.
        /// </summary>
        public void UpdateHeatRecovery()
        {
            // Uses the same suspend and resume pairing as EndInitView, so the whole refresh lays
            // out once at the end instead of after each step.
            OverallSuspendLayout();
            // Visibility comes before enabled state, in the same order as EndInitView, so both
            // paths leave the controls alike for the same data.
            PerformVisibilityComponentControlContainer();
            PerformEnabledComponentControlContainer();
            // Runs after visibility and enabled state, matching EndInitView, so the two Perform
            // steps above cannot overwrite whatever this step sets within this call.
            // UpdateAirDistribution is not called, so air distribution controls keep their earlier
            // state.
            UpdateHeatRecoveryRelatedControls();
            // Group box visibility again goes last, so it sees the component visibility set just
            // before.
            PerformVisibilityGroupBoxControlContainer();
            // Matches the OverallSuspendLayout at the start of this method. Nothing in between
            // composes a container.
            OverallResumeLayout();
        }

        /// <summary>
        /// Releases the tracked disposables, then the designer components, then calls the base
        /// class last. The attribute only silences a static code analysis rule about the components
        /// field and does not change what runs.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing)
            {
                // Null entries in the list are skipped, so a control that was never created does
                // not break disposal.
                foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null))
                {
                    // Each entry is disposed in list order. An exception from one entry leaves the
                    // loop, so the entries after it, the components container and the base call
                    // are not reached.
                    disposableControl.Dispose();
                }
                // components is only created by the designer when the form holds components, so it
                // can be null.
                components?.Dispose();
            }

            // Called outside the disposing check, so the base class gets the call on both the
            // explicit path and the finalizer path, after this class has released its own
            // resources.
            base.Dispose(disposing);
        }
        #endregion View Operations

        #region BindingContainer
        /// <summary>
        /// Maps each binding source to the controls bound to it. Every property name must exist on
        /// the object type in that source. The same name, such as Power, Type, Efficiency,
        /// Description or RelativeHumiditySetpoint, resolves against different objects depending on
        /// the source it is listed under. A binding source may appear only once as a key; a
        /// duplicate makes the dictionary initializer throw an ArgumentException when the view
        /// initializes.
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            // Each key is one binding source. Each BindingControlSet names a control, the control
            // property to fill (PropertyNameValue, PropertyNameChecked or PropertyNameText) and a
            // property of that source's current object. Checkboxes use Checked, the two
            // ventilation type labels show the AsString properties through Text, and editors and
            // combo boxes use Value. Supply and exhaust fans bind the same four property names to
            // mirrored controls. The cooling coil power list repeats the heating one and adds the
            // two relative humidity fields, nine entries against seven. Calling this again
            // replaces the whole dictionary with new sets.
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
                                          {
                                              // general
                                              {
                                                  _bsAirHandling, new List<BindingControlSet>
                                                                      {
                                                                          new BindingControlSet(
                                                                              txtName, PropertyNameValue,
                                                                              DefaultNames.PropertyNames.Name),
                                                                          new BindingControlSet(
                                                                              txtDescription, PropertyNameValue,
                                                                              DefaultNames.PropertyNames.
                                                                                  Description),
                                                                          new BindingControlSet(
                                                                              colVisualisation, PropertyNameValue,
                                                                              DefaultNames.PropertyNames.Colour)
                                                                      }
                                              },
                                              {
                                                  _bsAirHandlingData, new List<BindingControlSet>
                                                                          {
                                                                              new BindingControlSet(
                                                                                  lblVentilationSystemType, PropertyNameText,
                                                                                  DefaultNames.PropertyNames
                                                                                              .VentilationSystemTypeAsString),
                                                                              new BindingControlSet(
                                                                                  lblVentilationControlType, PropertyNameText,
                                                                                  DefaultNames.PropertyNames
                                                                                              .VentilationControlTypeAsString),
                                                                              new BindingControlSet(
                                                                                  chkSupplyFans, PropertyNameChecked,
                                                                                  DefaultNames.PropertyNames.HasMechanicalAirSupply),
                                                                              new BindingControlSet(
                                                                                  chkExhaustFans, PropertyNameChecked,
                                                                                  DefaultNames.PropertyNames.HasMechanicalAirExhaust),
                                                                              new BindingControlSet(
                                                                                  chkHasLocalExhaust, PropertyNameChecked,
                                                                                  DefaultNames.PropertyNames.HasLocalExhaust),
                                                                              new BindingControlSet(
                                                                                  cmbVentilationControlTypeForNaturalSupplySystemA,
                                                                                  PropertyNameValue,
                                                                                  DefaultNames.PropertyNames
                                                                                              .VentilationControlTypeForNaturalSupplySystemA),
                                                                              new BindingControlSet(
                                                                                  cmbVentilationControlTypeForNaturalSupplySystemC,
                                                                                  PropertyNameValue,
                                                                                  DefaultNames.PropertyNames
                                                                                              .VentilationControlTypeForNaturalSupplySystemC),
                                                                              new BindingControlSet(
                                                                                  chkHeatingCoil, PropertyNameChecked, DefaultNames.PropertyNames.HasHeatingCoil),
                                                                              new BindingControlSet(
                                                                                  chkCoolingCoil, PropertyNameChecked, DefaultNames.PropertyNames.HasCoolingCoil),
                                                                              new BindingControlSet(
                                                                                  chkAdiabaticCooling, PropertyNameChecked,
                                                                                  DefaultNames.PropertyNames.HasAdiabaticCooling),
                                                                              new BindingControlSet(
                                                                                  chkHasHeatRecovery, PropertyNameChecked,
                                                                                  DefaultNames.PropertyNames.HasHeatRecovery),
                                                                              new BindingControlSet(
                                                                                  chkAirMixingUnit, PropertyNameChecked,
                                                                                  DefaultNames.PropertyNames.HasRecirculation),
                                                                              new BindingControlSet(
                                                                                  chkHumidification, PropertyNameChecked,
                                                                                  DefaultNames.PropertyNames.HasHumidification),
                                                                              new BindingControlSet(
                                                                                  chkDehumidification, PropertyNameChecked,
                                                                                  DefaultNames.PropertyNames.HasDehumidification),
                                                                              new BindingControlSet(
                                                                                  cmbVentilationControlTypeForMechanicalAllSystems,
                                                                                  PropertyNameValue,
                                                                                  DefaultNames.PropertyNames
                                                                                              .VentilationControlTypeForMechanicalAllSystems),
                                                                              new BindingControlSet(
                                                                                  chkHasVentilationNightSetback, PropertyNameChecked,
                                                                                  DefaultNames.PropertyNames.HasVentilationNightSetback),
                                                                              new BindingControlSet(
                                                                                  chkHasNightHeatingControl, PropertyNameChecked,
                                                                                  DefaultNames.PropertyNames.HasNightHeatingControl),
                                                                              new BindingControlSet(
                                                                                  chkNightCooling, PropertyNameChecked,
                                                                                  DefaultNames.PropertyNames.HasNightCoolingControl)
                                                                          }
                                              },
                                              {
                                                  _bsSupplyFans, new List<BindingControlSet>
                                                                     {
                                                                         new BindingControlSet(
                                                                             uneSupplyNumberOfFans, PropertyNameValue,
                                                                             DefaultNames.PropertyNames.NumberOfFans),
                                                                         new BindingControlSet(
                                                                             uneSupplyPower, PropertyNameValue,
                                                                             DefaultNames.PropertyNames.Power),
                                                                         new BindingControlSet(
                                                                             cmbSupplyHasDefaultAirTemperatureRise,
                                                                             PropertyNameValue,
                                                                             DefaultNames.PropertyNames.
                                                                                 HasDefaultAirTemperatureRise),
                                                                         new BindingControlSet(
                                                                             uneSupplyAirTemperatureRise,
                                                                             PropertyNameValue,
                                                                             DefaultNames.PropertyNames.
                                                                                 AirTemperatureRise)
                                                                     }
                                              },
                                              {
                                                  _bsExhaustFans, new List<BindingControlSet>
                                                                      {
                                                                          new BindingControlSet(
                                                                              uneExhaustNumberOfFans, PropertyNameValue,
                                                                              DefaultNames.PropertyNames.NumberOfFans),
                                                                          new BindingControlSet(
                                                                              uneExhaustPower, PropertyNameValue,
                                                                              DefaultNames.PropertyNames.Power),
                                                                          new BindingControlSet(
                                                                              cmbExhaustHasDefaultAirTemperatureRise,
                                                                              PropertyNameValue,
                                                                              DefaultNames.PropertyNames.
                                                                                  HasDefaultAirTemperatureRise),
                                                                          new BindingControlSet(
                                                                              uneExhaustAirTemperatureRise,
                                                                              PropertyNameValue,
                                                                              DefaultNames.PropertyNames.
                                                                                  AirTemperatureRise)
                                                                      }
                                              },
                                              {
                                                  _bsFansSystem, new List<BindingControlSet>
                                                                     {
                                                                         new BindingControlSet(
                                                                             cmbMotorType,
                                                                             PropertyNameValue,
                                                                             DefaultNames.PropertyNames.MotorType
                                                                             ),
                                                                         new BindingControlSet(
                                                                             cmbSupplyControl,
                                                                             PropertyNameValue,
                                                                             DefaultNames.PropertyNames.ControlType
                                                                             ),
                                                                         new BindingControlSet(
                                                                             chkHasFlowReductionControl, 
                                                                             PropertyNameChecked,
                                                                             DefaultNames.PropertyNames.HasFlowReductionControl
                                                                             ),
                                                                         new BindingControlSet(
                                                                             uneMinimumRoomFlowReductionPercentage,
                                                                             PropertyNameValue,
                                                                             DefaultNames.PropertyNames.MinimumRoomFlowReductionPercentage
                                                                             ),
                                                                         new BindingControlSet(
                                                                             uneAirFlowReductionPercentage,
                                                                             PropertyNameValue,
                                                                             DefaultNames.PropertyNames.AirFlowReductionPercentage
                                                                             ),
                                                                         new BindingControlSet(
                                                                             uneSupplyNumSettingModes,
                                                                             PropertyNameValue,
                                                                             DefaultNames.PropertyNames.NumSettingModes
                                                                             )
                                                                     }
                                              },
                                              {
                                                  _bsResidentialMethodology, new List<BindingControlSet>
                                                                                 {
                                                                                     new BindingControlSet(
                                                                                         chkHasEquivalenceVentilation,
                                                                                         PropertyNameChecked,
                                                                                         DefaultNames.PropertyNames.
                                                                                             HasEquivalenceVentilation
                                                                                         ),
                                                                                     new BindingControlSet(
                                                                                         uneEquivalenceVentilationDescription,
                                                                                         PropertyNameValue,
                                                                                         DefaultNames.PropertyNames.
                                                                                             Description
                                                                                         ),
                                                                                     new BindingControlSet(
                                                                                         uneAirFlowFactor,
                                                                                         PropertyNameValue,
                                                                                         DefaultNames.PropertyNames.
                                                                                             AirFlowFactor
                                                                                         ),
                                                                                     new BindingControlSet(
                                                                                         uneControlSystemCorrectionFactor,
                                                                                         PropertyNameValue,
                                                                                         DefaultNames.PropertyNames.
                                                                                             ControlSystemCorrectionFactor
                                                                                         ),
                                                                                     new BindingControlSet(
                                                                                         uneFlowRateReductionFactor,
                                                                                         PropertyNameValue,
                                                                                         DefaultNames.PropertyNames.
                                                                                             FlowRateReductionFactor
                                                                                         )
                                                                                 }
                                              },
                                              {
                                                  _bsHeatingCoilPower, new List<BindingControlSet>
                                                                           {
                                                                               new BindingControlSet(
                                                                                   cmbHcThermicPower, PropertyNameValue,
                                                                                   DefaultNames.PropertyNames.
                                                                                       PowerIsUnlimited
                                                                                   ),
                                                                               new BindingControlSet(
                                                                                   uneHcThermicPower, PropertyNameValue,
                                                                                   DefaultNames.PropertyNames.Power
                                                                                   ),
                                                                               new BindingControlSet(
                                                                                   cmbHcSpecifications,
                                                                                   PropertyNameValue,
                                                                                   DefaultNames.PropertyNames.
                                                                                       HasDefaultSpecification
                                                                                   ),
                                                                               new BindingControlSet(
                                                                                   uneHcWaterSupply, PropertyNameValue,
                                                                                   DefaultNames.PropertyNames.
                                                                                       WaterSupplyTemperature
                                                                                   ),
                                                                               new BindingControlSet(
                                                                                   uneHcWaterDischarge,
                                                                                   PropertyNameValue,
                                                                                   DefaultNames.PropertyNames.
                                                                                       WaterReturnTemperature
                                                                                   ),
                                                                               new BindingControlSet(
                                                                                   uneHcAirInlet, PropertyNameValue,
                                                                                   DefaultNames.PropertyNames.
                                                                                       AirInletTemperature
                                                                                   ),
                                                                               new BindingControlSet(
                                                                                   uneHcAirOutlet, PropertyNameValue,
                                                                                   DefaultNames.PropertyNames.
                                                                                       AirOutletTemperature
                                                                                   )
                                                                           }
                                              },
                                              {
                                                  _bsCoolingCoilPower,
                                                  new List<BindingControlSet>
                                                      {
                                                          new BindingControlSet(
                                                              cmbCcThermicPower, PropertyNameValue,
                                                              DefaultNames.PropertyNames.
                                                                  PowerIsUnlimited
                                                              ),
                                                          new BindingControlSet(
                                                              uneCcThermicPower, PropertyNameValue,
                                                              DefaultNames.PropertyNames.Power),
                                                          new BindingControlSet(
                                                              cmbCcSpecifications,
                                                              PropertyNameValue,
                                                              DefaultNames.PropertyNames.
                                                                  HasDefaultSpecification
                                                              ),
                                                          new BindingControlSet(
                                                              uneCcWaterSupply, PropertyNameValue,
                                                              DefaultNames.PropertyNames.
                                                                  WaterSupplyTemperature
                                                              ),
                                                          new BindingControlSet(
                                                              uneCcWaterDischarge,
                                                              PropertyNameValue,
                                                              DefaultNames.PropertyNames.
                                                                  WaterReturnTemperature
                                                              ),
                                                          new BindingControlSet(
                                                              uneCcAirInlet, PropertyNameValue,
                                                              DefaultNames.PropertyNames.
                                                                  AirInletTemperature
                                                              ),
                                                          new BindingControlSet(
                                                              uneCcAirInletRH, PropertyNameValue,
                                                              DefaultNames.PropertyNames.
                                                                  AirInletRelativeHumidity
                                                              ),
                                                          new BindingControlSet(
                                                              uneCcAirOutlet, PropertyNameValue,
                                                              DefaultNames.PropertyNames.
                                                                  AirOutletTemperature
                                                              ),
                                                          new BindingControlSet(
                                                              uneCcAirOutletRH, PropertyNameValue,
                                                              DefaultNames.PropertyNames.
                                                                  AirOutletRelativeHumidity
                                                              )
                                                      }
                                              },
                                              {
                                                  _bsAdiabaticCooling,
                                                  new List<BindingControlSet>
                                                      {
                                                          new BindingControlSet(
                                                              cmbAdiabaticCooling, PropertyNameValue,
                                                              DefaultNames.PropertyNames.
                                                                  Type
                                                              ),
                                                          new BindingControlSet(
                                                              txtEfficiency, PropertyNameValue,
                                                              DefaultNames.PropertyNames.
                                                                  Efficiency
                                                              )
                                                      }
                                              },
                                              {
                                                  _bsHeatRecovery, new List<BindingControlSet>
                                                                       {
                                                                           // HeatRecovery
                                                                           new BindingControlSet(
                                                                               chkIsDecentralized, PropertyNameChecked,
                                                                               DefaultNames.PropertyNames.
                                                                                   IsDecentralized),
                                                                           new BindingControlSet(
                                                                               chkInCombinationWithNaturalSupply,
                                                                               PropertyNameChecked,
                                                                               DefaultNames.PropertyNames.
                                                                                   InCombinationWithNaturalSupply),
                                                                           new BindingControlSet(cmbHeatRecoveryType,
                                                                                                 PropertyNameValue,
                                                                                                 DefaultNames.
                                                                                                     PropertyNames.
                                                                                                     Type),
                                                                           new BindingControlSet(
                                                                               chkHasThermalEfficiency,
                                                                               PropertyNameChecked,
                                                                               DefaultNames.PropertyNames.
                                                                                   HasThermalEfficiency
                                                                               ),
                                                                           new BindingControlSet(
                                                                               uneHeatRecoveryEfficiency,
                                                                               PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   Efficiency
                                                                               ),
                                                                           new BindingControlSet(
                                                                               chkHasHumidityRecovery,
                                                                               PropertyNameChecked,
                                                                               DefaultNames.PropertyNames.
                                                                                   HasHumidityRecovery
                                                                               ),
                                                                           new BindingControlSet(
                                                                               chkHasMoistureEfficiency,
                                                                               PropertyNameChecked,
                                                                               DefaultNames.PropertyNames.
                                                                                   HasMoistureEfficiency
                                                                               ),
                                                                           new BindingControlSet(
                                                                               uneMoistureEfficiency,
                                                                               PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   MoistureEfficiency
                                                                               ),
                                                                           new BindingControlSet(
                                                                               uneTempAfterRecovery, PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   TemperatureAfterRecovery
                                                                               ),
                                                                           new BindingControlSet(
                                                                               uneTemperatureAfterPreheating,
                                                                               PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   TemperatureAfterPreheating
                                                                               ),
                                                                           new BindingControlSet(
                                                                               chkHasUserDefinedEfficiencyCorrection,
                                                                               PropertyNameChecked,
                                                                               DefaultNames.PropertyNames.
                                                                                   HasUserDefinedEfficiencyCorrection),
                                                                           new BindingControlSet(
                                                                               uneEfficiencyCorrection,
                                                                               PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   EfficiencyCorrection
                                                                               ),
                                                                           new BindingControlSet(
                                                                               uneSupplyLength, PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   SupplyLength
                                                                               ),
                                                                           new BindingControlSet(
                                                                               chkIsSupplyIsolated,
                                                                               PropertyNameChecked,
                                                                               DefaultNames.PropertyNames.
                                                                                   IsSupplyIsolated
                                                                               ),
                                                                           new BindingControlSet(
                                                                               chkHasConstantVolumeControl,
                                                                               PropertyNameChecked,
                                                                               DefaultNames.PropertyNames.
                                                                                   HasConstantVolumeControl),
                                                                           new BindingControlSet(
                                                                               chkEfficiencyContainsFanDissipation, PropertyNameChecked,
                                                                               DefaultNames.PropertyNames.
                                                                                   EfficiencyContainsFanDissipation),
                                                                           new BindingControlSet(
                                                                               cmbBypassTypeEpg, PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   BypassType
                                                                               ),
                                                                           new BindingControlSet(
                                                                               cmbBypassTypeGs, PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   BypassBuildingSimulationType
                                                                               ),
                                                                           new BindingControlSet(
                                                                               uneLowerOutdoorTemperatureBypass,
                                                                               PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   LowerOutdoorTemperatureBypass
                                                                               ),
                                                                           new BindingControlSet(
                                                                               uneUpperOutdoorTemperatureBypass,
                                                                               PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   UpperOutdoorTemperatureBypass
                                                                               ),
                                                                           new BindingControlSet(
                                                                               uneBypassFactorCooling,
                                                                               PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   BypassFactorCooling
                                                                               ),
                                                                           new BindingControlSet(
                                                                               cmbFrostProtectionType,
                                                                               PropertyNameValue,
                                                                               DefaultNames.PropertyNames.
                                                                                   FrostProtectionType
                                                                               ),
                                                                       }
                                              },
                                              {
                                                  _bsRecirculation,
                                                  new List<BindingControlSet>()
                                                      {
                                                          new BindingControlSet(
                                                              uneAmuMinimumOutsideAir, PropertyNameValue,
                                                              DefaultNames.PropertyNames.MinimumOutsideAirPercentage),
                                                          new BindingControlSet(
                                                              uneAmuIfOutsideAirSmaller,
                                                              PropertyNameValue,
                                                              DefaultNames.PropertyNames.
                                                                  MaximumOutsideAirTemperatureForMinimumOutsideAir)
                                                      }
                                              },
                                              {
                                                  _bsHumidification, new List<BindingControlSet>()
                                                                         {
                                                                             new BindingControlSet(
                                                                                 uneHumidificationSetpoint,
                                                                                 PropertyNameValue,
                                                                                 DefaultNames.PropertyNames.
                                                                                     RelativeHumiditySetpoint),
                                                                             new BindingControlSet(
                                                                                 cmbHumidificationType, PropertyNameValue,
                                                                                 DefaultNames.PropertyNames.Type)
                                                                         }
                                              },
                                              {
                                                  _bsDehumidification, new List<BindingControlSet>()
                                                                           {
                                                                               new BindingControlSet(
                                                                                   uneDehumidificationSetpoint,
                                                                                   PropertyNameValue,
                                                                                   DefaultNames.PropertyNames.
                                                                                       RelativeHumiditySetpoint)
                                                                           }
                                              },
                                              {
                                                  _bsNightHeatingControl, new List<BindingControlSet>()
                                                                              {
                                                                                  new BindingControlSet(
                                                                                      cmbHasDefaultControlSettings,
                                                                                      PropertyNameValue,
                                                                                      DefaultNames.PropertyNames.
                                                                                          HasDefaultControlSettings
                                                                                      ),
                                                                                  new BindingControlSet(
                                                                                      uneIndoorTemperatureForNightHeatingOn,
                                                                                      PropertyNameValue,
                                                                                      DefaultNames.PropertyNames.
                                                                                          IndoorTemperatureForNightHeatingOn
                                                                                      ),
                                                                                  new BindingControlSet(
                                                                                      uneIndoorTemperatureForNightHeatingOff,
                                                                                      PropertyNameValue,
                                                                                      DefaultNames.PropertyNames
                                                                                                  .IndoorTemperatureForNightHeatingOff
                                                                                      )
                                                                              }
                                              },
                                              {
                                                  _bsNightCoolingControl, new List<BindingControlSet>()
                                                                              {
                                                                                  new BindingControlSet(
                                                                                      cmbNightCoolingType,
                                                                                      PropertyNameValue,
                                                                                      DefaultNames.PropertyNames.Type
                                                                                      ),
                                                                                  new BindingControlSet(
                                                                                      cmbHasNightCoolingDefaultControlSettings,
                                                                                      PropertyNameValue,
                                                                                      DefaultNames.PropertyNames.
                                                                                          HasDefaultControlSettings
                                                                                      ),
                                                                                  new BindingControlSet(
                                                                                      uneIndoorTemperatureForNightCoolingOn,
                                                                                      PropertyNameValue,
                                                                                      DefaultNames.PropertyNames.
                                                                                          IndoorTemperatureForNightCoolingOn
                                                                                      ),
                                                                                  new BindingControlSet(
                                                                                      uneMinimumOutsideTemperatureForNightCooling,
                                                                                      PropertyNameValue,
                                                                                      DefaultNames.PropertyNames.
                                                                                          MinimumOutsideTemperatureForNightCooling
                                                                                      ),
                                                                                  new BindingControlSet(
                                                                                      uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling,
                                                                                      PropertyNameValue,
                                                                                      DefaultNames.PropertyNames.
                                                                                          DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling
                                                                                      ),
                                                                                  new BindingControlSet(
                                                                                      uneIndoorTemperatureForNightCoolingOff,
                                                                                      PropertyNameValue,
                                                                                      DefaultNames.PropertyNames.
                                                                                          IndoorTemperatureForNightCoolingOff
                                                                                      )
                                                                              }
                                              },
                                              {
                                                  _bsAirDistribution, new List<BindingControlSet>
                                                                {
                                                                  new BindingControlSet(
                                                                      chkHasAirDucts, PropertyNameChecked,
                                                                      DefaultNames.PropertyNames.
                                                                          HasAirDucts
                                                                      ),
                                                                  new BindingControlSet(
                                                                      chkIsInsideBuilding,
                                                                      PropertyNameChecked,
                                                                      DefaultNames.PropertyNames.
                                                                          IsInsideBuilding
                                                                      ),
                                                                  new BindingControlSet(
                                                                      chkIsInsulated, PropertyNameChecked,
                                                                      DefaultNames.PropertyNames.
                                                                          IsInsulated
                                                                      ),
                                                                  new BindingControlSet(
                                                                      cmbAirTightnessClass, PropertyNameValue,
                                                                      DefaultNames.PropertyNames.
                                                                          AirTightnessClass
                                                                      ),
                                                                  new BindingControlSet(
                                                                      cmbStructure,
                                                                      PropertyNameValue,
                                                                      DefaultNames.PropertyNames.Structure
                                                                      )          
                                                                }
                                              },
                                              {
                                                  _bsDistributionTemperature, new List<BindingControlSet>{
                                                                                new BindingControlSet(
                                                                                    cmbTemperatures, PropertyNameValue,
                                                                                    DefaultNames.PropertyNames.
                                                                                      OutletAirTemperatureType
                                                                                  ),
                                                                                new BindingControlSet(
                                                                                    uneDayOperation, PropertyNameValue,
                                                                                    DefaultNames.PropertyNames.
                                                                                      ConstantAirTemperatureDay
                                                                                  ),
                                                                                new BindingControlSet(
                                                                                    uneNightOperation, PropertyNameValue,
                                                                                    DefaultNames.PropertyNames.
                                                                                      ConstantAirTemperatureNight
                                                                                  ),
                                                                              }
                                              }
                                              
                                          };
        }
        #endregion BindingContainer
    }
}

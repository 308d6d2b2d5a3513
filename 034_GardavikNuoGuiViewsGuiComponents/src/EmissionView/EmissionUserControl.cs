/*
 * A Windows Forms view for editing an emission record and the emission devices that belong to it,
 * exposed to its presenter through the view interface. Both constructors skip all runtime setup in
 * design mode; at runtime they run the same fixed sequence of initialization steps, with presenter
 * creation after the time schedule steps and bindings last. The emission-mode constructor first
 * picks a data source by input mode, while the other takes a caller's binding source. Link
 * controls are bound either to the emission record or to the currently selected device, so
 * per-device links follow the device list's selection. External subscriptions made in Init are
 * removed in Dispose, which also disposes tracked controls in reverse order.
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
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.EmissionView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.NuoGui.Views.GuiComponents.Link;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.NuoGui.Views.Library.TimeSchedule;

#pragma warning disable 108

namespace Gardavik.NuoGui.Views.GuiComponents.EmissionView
{
    public partial class EmissionUserControl : ViewComponentBase, IEmissionView
    {
        #region Constructor

        /// <summary>
        /// Builds the control from an input mode alone, passing a null binding source to the base.
        /// Aspect mode uses the aspect type over emission data and templates as its source, and
        /// TemplateLibraryItem uses the central library's emission templates. For any other mode no
        /// SetSource call is made here. The design-mode guard keeps the forms designer from
        /// resolving services or building the presenter.
        /// </summary>
        public EmissionUserControl(ComponentInputModeType inputMode)
                : base(inputMode, null)
        {
            InitializeComponent();
            if (!OperationInfoBase.IsInDesignMode)
            {
                if (ViewInputMode == ComponentInputModeType.Aspect)
                {
                    SetSource(typeof(global::Gardavik.NuoGui.DomainModel.Aspects.Aspect<global::Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionData, global::Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionTemplate>));
                }
                else if (ViewInputMode == ComponentInputModeType.TemplateLibraryItem)
                {
                    // Resolved at construction time, so the service container must already hold an
                    // IProjectManager before this control is created in template library mode.
                    var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                    SetSource(projectManager.CentralLibrary.Templates.EmissionTemplates);
                }

                InitializeControls();
                CreateTimeSchedule();
                InitializeTimeSchedule();
                CreatePresenter();
                SetBindings();
            }
        }

        /// <summary>
        /// Builds the control in MainTemplateItem mode over a binding source supplied by the
        /// caller, which goes to the base constructor, so no SetSource call is made. After that it
        /// runs the same initialization sequence as the other constructor.
        /// </summary>
        public EmissionUserControl(BindingSource bindingSource)
            : base(ComponentInputModeType.MainTemplateItem, bindingSource)
        {
            InitializeComponent();
            if (!OperationInfoBase.IsInDesignMode)
            {
                InitializeControls();
                CreateTimeSchedule();
                InitializeTimeSchedule();
                CreatePresenter();
                SetBindings();
            }
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// Hides the base property with a presenter-typed view of the same value, which is why
        /// warning 108 about hiding inherited members is disabled above. The getter casts the base
        /// value, so a presenter of any other type throws InvalidCastException, while null stays
        /// null.
        /// </summary>
        private EmissionPresenter ViewPresenter
        {
            get
            {
                return (EmissionPresenter)base.ViewPresenter;
            }
            set
            {
                base.ViewPresenter = value;
            }
        }

        /// <summary>
        /// The device currently selected in the device binding source. It is null when that binding
        /// source has not been set or has no current item, as with an empty device list.
        /// </summary>
        public global::Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDevice EmissionDevice
        {
            get
            {
                return (global::Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDevice)_bsEmissionDevice?.Current;
            }
        }

        /// <summary>
        /// The combo's Value is cast to a nullable device type, so no selection yields the enum's
        /// default value (its zero member) instead of throwing.
        /// </summary>
        public global::Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceType EmissionDeviceType => ((global::Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceType?)cmbDeviceType.Value).GetValueOrDefault();

        /// <summary>
        /// Each of these name properties returns the display text of the selected combo item, or an
        /// empty string when nothing is selected, so callers never receive null.
        /// </summary>
        public string EmissionTypeName => cmbDeviceType.SelectedItem == null ? string.Empty : cmbDeviceType.SelectedItem.DisplayText;
        public string HeatingDeviceName => cmbSubtypeHeating.SelectedItem == null ? string.Empty : cmbSubtypeHeating.SelectedItem.DisplayText;
        public string CoolingDeviceName => cmbSubtypeCooling.SelectedItem == null ? string.Empty : cmbSubtypeCooling.SelectedItem.DisplayText;
        public string HeatingCoolingDeviceName => cmbSubtypeHeatingAndCoolingSeparated.SelectedItem == null ? string.Empty : cmbSubtypeHeatingAndCoolingSeparated.SelectedItem.DisplayText;

        /// <summary>
        /// Falls back to true when no item is selected or the item carries a null data value. For
        /// example, an untouched combo reads as low temperature. A non-boolean data value would
        /// make the cast throw.
        /// </summary>
        public bool IsLowTemperature => ((bool?)cmbIsLowTemperature.SelectedItem?.DataValue).GetValueOrDefault(true);

        /// <summary>
        /// Exposes the embedded time schedule control through its view interface; it is null until
        /// the field has been assigned.
        /// </summary>
        public ITimeScheduleView TimeScheduleView => _timeScheduleUserControl;

        #endregion Properties

        #region Events
        public event EventHandler ViewUpdated;
        public event EventHandler DeviceTypeOrIsLowTemperatureChanged;
        #endregion Events

        #region Methods

        /// <summary>
        /// Configures the operating-times link with its library key and this view's input mode,
        /// then binds the supplied schedules to the OperationSchedule property of the emission
        /// record. Because it binds through the emission binding source, the choice applies to the
        /// whole emission rather than to one device.
        /// </summary>
        public void SetOperationModeSchedule(IEnumerable<OperationModeSchedule> operationModeScheduleLibraryItems)
        {
            lnk2OperatingTimesLibrary.Key = "TimeScheduleInstallation";
            lnk2OperatingTimesLibrary.ComponentInputModeType = ViewInputMode;
            lnk2OperatingTimesLibrary.SetListItemsAndBinding(operationModeScheduleLibraryItems, _bsEmission, nameof(EmissionData.OperationSchedule));
        }

        /// <summary>
        /// Same pattern as the schedule link: the air handling units are offered as choices and
        /// bound to the emission record's AirHandlingUnit property.
        /// </summary>
        public void SetAhu(IEnumerable<Ahu> ahuLibraryItems)
        {
            lnk2MechanicalSupplyOnAhu.Key = "AirHandling";
            lnk2MechanicalSupplyOnAhu.ComponentInputModeType = ViewInputMode;
            lnk2MechanicalSupplyOnAhu.SetListItemsAndBinding(ahuLibraryItems, _bsEmission, nameof(EmissionData.AirHandlingUnit));
        }

        /// <summary>
        /// Binds the heating distribution networks to DistributionNet1 of the selected device. It
        /// goes through the device binding source, so the shown value changes whenever another
        /// device is selected in the device list.
        /// </summary>
        public void SetDistributionNetHeating(IEnumerable<DistributionNet> distributionNetHeatingLibraryItems)
        {
            lnk2DistributionNet1.Key = "Distribution";
            lnk2DistributionNet1.ComponentInputModeType = ViewInputMode;
            lnk2DistributionNet1.SetListItemsAndBinding(distributionNetHeatingLibraryItems, _bsEmissionDevice, nameof(EmissionDevice.DistributionNet1));
        }

        /// <summary>
        /// Counterpart of the heating link. It shares the same key, but binds to DistributionNet2
        /// of the selected device, so the two links edit separate properties.
        /// </summary>
        public void SetDistributionNetCooling(IEnumerable<DistributionNet> distributionNetCoolingLibraryItems)
        {
            lnk2DistributionNet2.Key = "Distribution";
            lnk2DistributionNet2.ComponentInputModeType = ViewInputMode;
            lnk2DistributionNet2.SetListItemsAndBinding(distributionNetCoolingLibraryItems, _bsEmissionDevice, nameof(EmissionDevice.DistributionNet2));
        }

        /// <summary>
        /// Shows the given text verbatim; any formatting or rounding of the percentage is done by
        /// the caller.
        /// </summary>
        public void SetAveragePercentage(string averagePercentage)
        {
            lblAveragePercentage.Text = averagePercentage;
        }

        /// <summary>
        /// Base subscriptions are made first, then this view's. The main list can be absent, so its
        /// selection handler is attached only when it exists, whereas the device list is used
        /// without a null check. C# events keep one entry per subscription, so calling this twice
        /// without UnLinkEventsMainListUserControl in between would run each handler twice.
        /// </summary>
        protected override void LinkEventsMainListUserControl()
        {
            base.LinkEventsMainListUserControl();
            if (MainListUserControl != null)
            {
                MainListUserControl.AfterSelectChange += EmissionListAfterSelectChange;
            }
            lstEmissionDevices.AfterAddNewItem += LstEmissionDevicesAfterAddNewItem;
            lstEmissionDevices.AfterCopyItem += LstEmissionDevicesAfterCopyItem;
            lstEmissionDevices.AfterDeleteItem += LstEmissionDevicesAfterDeleteItem;
        }

        /// <summary>
        /// Mirrors LinkEventsMainListUserControl in reverse order: this view's handlers are removed
        /// first and the base's last. The same null check on the main list applies, and removing a
        /// handler that was never attached has no effect.
        /// </summary>
        protected override void UnLinkEventsMainListUserControl()
        {
            if (MainListUserControl != null)
            {
                MainListUserControl.AfterSelectChange -= EmissionListAfterSelectChange;
            }
            lstEmissionDevices.AfterAddNewItem -= LstEmissionDevicesAfterAddNewItem;
            lstEmissionDevices.AfterCopyItem -= LstEmissionDevicesAfterCopyItem;
            lstEmissionDevices.AfterDeleteItem -= LstEmissionDevicesAfterDeleteItem;
            base.UnLinkEventsMainListUserControl();
        }

        /// <summary>
        /// Base initialization runs before external subscriptions are made. Dispose undoes them, so
        /// each Init should be matched by disposal of the control.
        /// </summary>
        public override void Init()
        {
            base.Init();
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Managed cleanup happens only when disposing is true. The order is: external
        /// subscriptions are removed, the tracked controls are disposed, then the designer
        /// container, and the base class is disposed last.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analyses doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnsubscribeFromExternalEvents();
                // Null entries are skipped, and the remaining controls are disposed in reverse
                // order of insertion. For example, with entries A, null, B, control B is disposed
                // before A.
                foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null).Reverse())
                {
                    disposableControl.Dispose();
                }

                // The null-conditional call covers a control whose container was never created,
                // such as one with no components needing disposal.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Methods

        #region Fields
        /// <summary>
        /// Backing field for TimeScheduleView.
        /// </summary>
        private TimeScheduleUserControl _timeScheduleUserControl;
        private BindingSource _bsCarbonDioxideSetPointUpper;
        /// <summary>
        /// Binding source for the emission record; the schedule and air handling unit links bind to
        /// its properties.
        /// </summary>
        private BindingSource _bsEmission;
        /// <summary>
        /// Binding source for the selected device. EmissionDevice reads its Current item, and the
        /// distribution network links bind to its properties.
        /// </summary>
        private BindingSource _bsEmissionDevice;
        private BindingSource _bsPowerCooling;
        private BindingSource _bsPowerHeating;
        private BindingSource _bsSetPointTemperaturesCooling;
        private BindingSource _bsSetPointTemperaturesHeating;
        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        /// <summary>
        /// Device list whose add, copy and delete events are subscribed and removed together with
        /// the main list's events.
        /// </summary>
        private ListUserControl lstEmissionDevices;
        private TableLayoutPanelExtended tblEmissionDevices;
        private UltraExpandableGroupBox egbTypeOfEmission;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel;
        private TableLayoutPanelExtended tblTypeOfEmission;
        private UltraLabel lblDeviceType;
        /// <summary>
        /// Read by both EmissionDeviceType, through its Value, and EmissionTypeName, through its
        /// selected item's display text.
        /// </summary>
        private UltraComboEditor cmbDeviceType;
        private UltraLabel lblDeviceHeating;
        private UltraLabel lblDeviceCooling;
        private UltraLabel lblDeviceHeatingAndCooling;
        private UltraComboEditor cmbSubtypeHeating;
        private UltraComboEditor cmbSubtypeCooling;
        private UltraComboEditor cmbSubtypeHeatingAndCoolingSeparated;
        private UltraExpandableGroupBox egbHeatingPower;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel7;
        private TableLayoutPanelExtended tblHeatingPower;
        private UltraLabel lblHeatingSupply;
        private UltraLabel lblHeatingPowerSpecifications;
        private UltraLabel lblHeatingReturn;
        private UltraLabel lblHeatingSurrounding;
        private SelectOnTabNumericEditor uneHeatingSupply;
        private SelectOnTabNumericEditor uneHeatingReturn;
        private SelectOnTabNumericEditor uneHeatingSurrounding;
        private UltraLabel lblHeatingSupplyUnit;
        private UltraLabel lblHeatingReturnUnit;
        private UltraLabel lblHeatingSurroundingUnit;
        private UltraLabel lblHeatingPowerInput;
        private UltraComboEditor cmbHeatingPowerInput;
        private UltraLabel lblHeatingPowerDay;
        private UltraComboEditor cmbHeatingPowerSpecifications;
        private SelectOnTabNumericEditor uneHeatingPowerNight;
        private UltraComboEditor cmbHeatingPowerUnit;
        private SelectOnTabNumericEditor uneHeatingPowerDay;
        private UltraLabel lblHeatingPowerNight;
        private UltraExpandableGroupBox egbCoolingPower;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private TableLayoutPanelExtended tblCoolingPower;
        private UltraLabel lblCoolingPowerInput;
        private UltraLabel lblCoolingSurroundingUnit;
        private UltraLabel lblCoolingReturnUnit;
        private UltraLabel lblCoolingSupplyUnit;
        private SelectOnTabNumericEditor uneCoolingSurrounding;
        private SelectOnTabNumericEditor uneCoolingReturn;
        private SelectOnTabNumericEditor uneCoolingSupply;
        private UltraLabel lblCoolingSurrounding;
        private UltraLabel lblCoolingReturn;
        private UltraLabel lblCoolingPowerSpecifications;
        private UltraComboEditor cmbCoolingPowerInput;
        private UltraLabel lblCoolingPowerDay;
        private SelectOnTabNumericEditor uneCoolingPowerDay;
        private SelectOnTabNumericEditor uneCoolingPowerNight;
        private UltraComboEditor cmbCoolingPowerUnit;
        private UltraLabel lblCoolingPowerNight;
        private UltraLabel lblCoolingSupply;
        private UltraExpandableGroupBox egbSetpoints;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private TableLayoutPanelExtended tblSetpoints;
        private UltraLabel lblSetpointsDay;
        private UltraLabel lblSetpointsHeating;
        private SelectOnTabNumericEditor uneSetpointsHeatingDay;
        private UltraLabel lblSetpointsHeatingDayUnit;
        private SelectOnTabNumericEditor uneSetpointsHeatingNight;
        private UltraLabel lblSetpointsNight;
        private UltraLabel lblSetpointsCooling;
        private SelectOnTabNumericEditor uneSetpointsCoolingDay;
        private SelectOnTabNumericEditor uneSetpointsCoolingNight;
        private UltraComboEditor cmbSetpointsHeatingInput;
        private UltraComboEditor cmbSetpointsCoolingInput;
        private UltraLabel lblSetpointsHeatingNightUnit;
        private UltraLabel lblSetpointsCoolingNightUnit;
        private UltraLabel lblSetpointsCoolingDayUnit;
        private UltraExpandableGroupBox egbEmissionDevices;
        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
        private TableLayoutPanelExtended tableLayoutPanel5;
        private UltraLabel lblName;
        private UltraLabel lblVisualisation;
        private UltraColorPicker colVisualisation;
        private UltraTextEditor txtName;
        private UltraExpandableGroupBox egbVentilationSupply;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        private TableLayoutPanelExtended tblVentilationSupply;
        private UltraLabel lblMechanicalSupplyOnAhu;
        private UltraComboEditor cmbControlOn;
        private UltraExpandableGroupBox egbControl;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel1;
        private UltraLabel lblControlOn;
        private UltraComboEditor cmbCoolingPowerSpecifications;
        private UltraLabel lblOperatingTimesInput;
        private UltraLabel lblVentilationSystem;
        private UltraLabel lblVentilationSystemValue;
        private UltraLabel lblNoEmissionDevicesAvailable;
        private UltraLabel lblDeviceName;
        private UltraTextEditor txtDeviceName;
        private HelpProvider helpProvider1;
        private UltraLabel lblDeviceRadiantPanel;
        private UltraComboEditor cmbRadiantHeaterForHighSpacesType;
        private UltraLabel lblLocationRadiator;
        private UltraComboEditor cmbRadiatorLocation;
        private UltraLabel lblDeviceHeatingAndCoolingCombined;
        private UltraComboEditor cmbSubtypeHeatingAndCoolingCombined;
        private UltraLabel lblEnergyCarrierLocal;
        private UltraCheckEditor chkHasPilotFlame;
        private UltraComboEditor cmbEnergyCarrierRadiantHeaterForHighSpaces;
        private UltraCheckEditor chkHasCombustionGasExhaust;
        private UltraCheckEditor chkIndividualMetering;
        private UltraCheckEditor chkHasLocalControl;
        private UltraTextEditor txtDescription;
        private UltraLabel lblDescription;
        private UltraComboEditor cmbThermalActiveDeviceLocation;
        private UltraLabel lblThermalActiveDeviceLocation;
        private UltraComboEditor cmbAirHeaterType;
        private UltraLabel lblAirHeaterType;
        private UltraCheckEditor chkHasCooling;
        private UltraLabel lblIsLowTemperature;
        /// <summary>
        /// Source of IsLowTemperature, which reads the selected item's data value as a boolean.
        /// </summary>
        private UltraComboEditor cmbIsLowTemperature;
        private UltraLabel lblShaftPower;
        private SelectOnTabNumericEditor uneShaftPower;
        private UltraLabel lblShaftPowerUnit;
        /// <summary>
        /// Link controls are configured by the public Set methods, which give each one its key,
        /// input mode, choices and bound property.
        /// </summary>
        private Link2ViewUserControl lnk2OperatingTimesLibrary;
        private Link2ViewUserControl lnk2MechanicalSupplyOnAhu;
        private UltraCheckEditor chkHasUserDefinedEmissionEfficiencyHeating;
        private SelectOnTabNumericEditor uneUserDefinedEmissionEfficiencyHeating;
        private TableLayoutPanelExtended tblHeatingPowerAndEfficiency;
        private TableLayoutPanelExtended tblEfficiency;
        private UltraExpandableGroupBox egbDistributionNetwork;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel8;
        private TableLayoutPanelExtended tblDistributionNetwork;
        private UltraLabel lblDistributionNet2;
        private UltraLabel lblDistributionNet1;
        private Link2ViewUserControl lnk2DistributionNet1;
        private Link2ViewUserControl lnk2DistributionNet2;
        private SelectOnTabNumericEditor uneConvectionFraction;
        private UltraLabel lblConvectionFractionUnit;
        private UltraCheckEditor chkHasUserDefinedConvectionFraction;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel2;
        private SelectOnTabNumericEditor uneConvectionFractionDefault;
        private UltraComboEditor cmbVavControl;
        private UltraLabel lblVavControl;
        private UltraLabel lblCarbonDioxideUpper;
        private SelectOnTabNumericEditor uneConcentrationDayUpper;
        private SelectOnTabNumericEditor uneConcentrationNightUpper;
        private UltraLabel lblConcentrationNightUpperUnit;
        private UltraLabel lblConcentrationDayUpperUnit;
        private SelectOnTabNumericEditor uneUserDefinedGenerationEfficiencyCooling;
        private SelectOnTabNumericEditor uneUserDefinedGenerationEfficiencyHeating;
        private UltraLabel lblUserDefinedGenerationEfficiencyCoolingUnit;
        private UltraLabel lblUserDefinedGenerationEfficiencyHeatingUnit;
        private UltraCheckEditor chkHasUserDefinedGenerationEfficiencyCooling;
        private UltraCheckEditor chkHasUserDefinedGenerationEfficiencyHeating;
        private UltraCheckEditor chkRadiatorIsFanDriven;
        private UltraCheckEditor chkHasDecentralHeatRecovery;
        private UltraLabel lblUserDefinedEmissionEfficiencyHeatingUnit;
        private UltraLabel lblBiomassDeviceType;
        private UltraLabel lblBiomassDevicePosition;
        private UltraLabel lblBiomassRating;
        private UltraComboEditor cmbBiomassDeviceType;
        private UltraComboEditor cmbBiomassDevicePosition;
        private UltraComboEditor cmbBiomassRating;
        private UltraPanel pnlTimeSchedule;
        /// <summary>
        /// Text is set only through SetAveragePercentage.
        /// </summary>
        private UltraLabel lblAveragePercentage;
        private TableLayoutPanelExtended tblMain;
        private UltraExpandableGroupBox egbSetpointCorrections;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
        private TableLayoutPanelExtended tableLayoutPanelExtended1;
        private UltraLabel lblSetpointCorrectionsDay;
        private UltraLabel lblSetpointCorrectionsHeating;
        private SelectOnTabNumericEditor uneSetpointCorrectionHeatingDay;
        private UltraLabel lblSetpointCorrectionHeatingDayUnit;
        private SelectOnTabNumericEditor uneSetpointCorrectionHeatingNight;
        private UltraLabel lblSetpointCorrectionsNight;
        private UltraLabel lblSetpointCorrectionsCooling;
        private SelectOnTabNumericEditor uneSetpointCorrectionCoolingDay;
        private SelectOnTabNumericEditor uneSetpointCorrectionCoolingNight;
        private UltraLabel lblSetpointCorrectionHeatingNightUnit;
        private UltraLabel lblSetpointCorrectionCoolingNightUnit;
        private UltraLabel lblSetpointCorrectionCoolingDayUnit;
        #endregion Fields

        /// <summary>
        /// Controls registered here are disposed by Dispose in reverse order of insertion, with
        /// null entries skipped. The field is readonly, so the list object itself is never
        /// replaced, only its contents.
        /// </summary>
        private readonly IList<IDisposable> _disposableControls = new List<IDisposable>();
    }
}

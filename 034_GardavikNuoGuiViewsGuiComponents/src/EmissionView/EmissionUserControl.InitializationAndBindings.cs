/*
 * Builds the data plumbing of the emission editor. It creates a chain of child binding sources
 * that starts at the view's binding source, fills enum combo boxes, and binds each editor control
 * to a property. The target is the emission itself, the selected emission device, or one of that
 * device's set-point and power sub-objects. It also creates the hourly time schedule control and
 * the presenter, and raises the view's two notification events. The SetBindings* methods read the
 * _bs* fields, so InitializeControls must have created those sources first. Likewise,
 * InitializeTimeSchedule places the control that CreateTimeSchedule builds, so CreateTimeSchedule
 * has to run before it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.EmissionView;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule.TimeScheduleWindowsForms.Domain;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.TimeSchedule;
namespace Gardavik.NuoGui.Views.GuiComponents.EmissionView;

public partial class EmissionUserControl : ViewComponentBase, IEmissionView
{
    /// <summary>
    /// Checks per EmissionControlType if the adaptive temperature limit control is shown in the GUI.
    /// </summary>
    /// <param name="emission">The emission data</param>
    /// <returns>True is adaptive temperature limits should be shown for the given emission, false otherwise</returns>
    private static bool HasAdaptiveTemperatureLimitsControl(EmissionData emission)
    {
        string text;
        // The result comes only from the control type. Air and comfort temperature return false.
        // The six adaptive-limit members (classes A, B and C, each for Alpha and Beta) return
        // true. For example, AdaptiveTemperatureLimitsClassBForBeta gives true. Reading
        // emission.EmissionControlType means a null emission throws a NullReferenceException here.
        switch (emission.EmissionControlType)
        {
            case EmissionControlType.AirTemperature:
            case EmissionControlType.ComfortTemperature:
                return false;
            case EmissionControlType.AdaptiveTemperatureLimitsClassAForAlpha:
            case EmissionControlType.AdaptiveTemperatureLimitsClassBForAlpha:
            case EmissionControlType.AdaptiveTemperatureLimitsClassCForAlpha:
            case EmissionControlType.AdaptiveTemperatureLimitsClassAForBeta:
            case EmissionControlType.AdaptiveTemperatureLimitsClassBForBeta:
            case EmissionControlType.AdaptiveTemperatureLimitsClassCForBeta:
                return true;
            default:
                // Any enum value not listed above lands here, so a new EmissionControlType member
                // has to be added to one of the case groups. Otherwise this throws
                // InvalidOperationException. The message is formatted from the resource format
                // string with the invariant culture and includes the unhandled value.
                text = string.Format(CultureInfo.InvariantCulture, Gardavik.NuoGui.Views.GuiComponents.Properties.Resources.Exception_ValueNotHandledFormat, emission.EmissionControlType);
                throw new InvalidOperationException(text);
        }
    }

    /// <summary>
    /// The null-conditional invoke means nothing happens when no handler is attached. The sender is
    /// this view and the arguments are always EventArgs.Empty.
    /// </summary>
    private void OnViewUpdated()
    {
        this.ViewUpdated?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Raised the same way as ViewUpdated. With no subscribers the call is a no-op.
    /// </summary>
    private void OnDeviceTypeOrIsLowTemperatureChanged()
    {
        this.DeviceTypeOrIsLowTemperatureChanged?.Invoke(this, EventArgs.Empty);
    }

    private void InitializeControls()
    {
        // The root member depends on the input mode: FixedValue binds to "ActualData", and every
        // other mode binds to "Data". Every source created below nests under this one, so the mode
        // decides which object all device, set-point and power controls edit.
        _bsEmission = new ChildBindingSource(base.ViewBindingSource, (base.ViewInputMode != Gardavik.NuoGui.Presenters.Library.ComponentInputModeType.FixedValue) ? "Data" : "ActualData");
        // The device source is parented on the emission source through its EmissionDevices member.
        // The next five sources take this device source as their parent rather than the emission
        // source, so they belong to the device that this source supplies.
        _bsEmissionDevice = new ChildBindingSource(_bsEmission, "EmissionDevices");
        _bsSetPointTemperaturesHeating = new ChildBindingSource(_bsEmissionDevice, "SetPointTemperaturesHeating");
        _bsSetPointTemperaturesCooling = new ChildBindingSource(_bsEmissionDevice, "SetPointTemperaturesCooling");
        _bsCarbonDioxideSetPointUpper = new ChildBindingSource(_bsEmissionDevice, "CarbonDioxideSetPointUpper");
        _bsPowerHeating = new ChildBindingSource(_bsEmissionDevice, "PowerHeating");
        _bsPowerCooling = new ChildBindingSource(_bsEmissionDevice, "PowerCooling");
        // Each of the seven binding sources is registered in _disposableControls, so it is
        // disposed together with the view's other owned components rather than left attached to
        // its parent.
        _disposableControls.Add(_bsEmission);
        _disposableControls.Add(_bsEmissionDevice);
        _disposableControls.Add(_bsSetPointTemperaturesHeating);
        _disposableControls.Add(_bsSetPointTemperaturesCooling);
        _disposableControls.Add(_bsCarbonDioxideSetPointUpper);
        _disposableControls.Add(_bsPowerHeating);
        _disposableControls.Add(_bsPowerCooling);
        // The device list is driven by the same source that the device, set-point and power
        // bindings hang from. The toolbar is reduced by hiding the filter, import, open, rename,
        // open-library and exchange buttons.
        lstEmissionDevices.DataSource = _bsEmissionDevice;
        lstEmissionDevices.ShowFilter = false;
        lstEmissionDevices.ShowImportButton = false;
        lstEmissionDevices.ShowOpenButton = false;
        lstEmissionDevices.ShowRenameButton = false;
        lstEmissionDevices.ShowOpenLibraryButton = false;
        lstEmissionDevices.ShowExchangeButton = false;
        // Each combo box gets the localized values of one enum before any binding is added. The
        // heating and cooling power unit combos both use EmissionPowerUnit, so they offer the same
        // choices.
        ControlsHelper.BindLocalizedEnum(cmbControlOn, typeof(EmissionControlType));
        ControlsHelper.BindLocalizedEnum(cmbDeviceType, typeof(EmissionDeviceType));
        ControlsHelper.BindLocalizedEnum(cmbSubtypeHeating, typeof(EmissionDeviceTypeHeating));
        ControlsHelper.BindLocalizedEnum(cmbSubtypeCooling, typeof(EmissionDeviceTypeCooling));
        ControlsHelper.BindLocalizedEnum(cmbSubtypeHeatingAndCoolingSeparated, typeof(EmissionDeviceTypeHeatingAndCoolingSeparated));
        ControlsHelper.BindLocalizedEnum(cmbSubtypeHeatingAndCoolingCombined, typeof(EmissionDeviceTypeHeatingAndCoolingCombined));
        ControlsHelper.BindLocalizedEnum(cmbRadiantHeaterForHighSpacesType, typeof(RadiantHeaterForHighSpacesType));
        ControlsHelper.BindLocalizedEnum(cmbRadiatorLocation, typeof(RadiatorLocation));
        ControlsHelper.BindLocalizedEnum(cmbThermalActiveDeviceLocation, typeof(ThermalActiveDeviceLocation));
        ControlsHelper.BindLocalizedEnum(cmbAirHeaterType, typeof(AirHeaterType));
        ControlsHelper.BindLocalizedEnum(cmbEnergyCarrierRadiantHeaterForHighSpaces, typeof(EnergyCarrierRadiantHeaterForHighSpaces));
        ControlsHelper.BindLocalizedEnum(cmbHeatingPowerUnit, typeof(EmissionPowerUnit));
        ControlsHelper.BindLocalizedEnum(cmbCoolingPowerUnit, typeof(EmissionPowerUnit));
        ControlsHelper.BindLocalizedEnum(cmbVavControl, typeof(VavControl));
        ControlsHelper.BindLocalizedEnum(cmbBiomassDeviceType, typeof(BiomassDeviceType));
        ControlsHelper.BindLocalizedEnum(cmbBiomassDevicePosition, typeof(BiomassPositionType));
        ControlsHelper.BindLocalizedEnum(cmbBiomassRating, typeof(BiomassRating));
        // Rows of the device list use the ExtendedAutoDrag selection type.
        lstEmissionDevices.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
    }

    private void CreateTimeSchedule()
    {
        // The schedule control is built with the view's own input mode and the hourly schedule
        // type.
        _timeScheduleUserControl = new TimeScheduleUserControl(base.ViewInputMode, TimeScheduleType.Hourly, true);
        // It is registered for disposal here, because InitializeTimeSchedule only places it and
        // does not own it.
        _disposableControls.Add(_timeScheduleUserControl);
    }

    private void InitializeTimeSchedule()
    {
        // The control is added to the schedule panel's client area between SuspendLayout and
        // ResumeLayout. Passing performLayout false skips the immediate layout pass after
        // resuming.
        base.SuspendLayout();
        pnlTimeSchedule.ClientArea.Controls.Add(_timeScheduleUserControl);
        base.ResumeLayout(performLayout: false);
    }

    private void CreatePresenter()
    {
        // Four services are resolved from the service locator's container. They are passed,
        // together with this view, into a new EmissionPresenter, which becomes the ViewPresenter.
        IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
        PluginModuleInfoContainer pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
        LicenseProvider licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
        ModuleHostProvider moduleHostProvider = ServiceLocator.Container.Resolve<ModuleHostProvider>();
        ViewPresenter = new EmissionPresenter(this, projectManager, pluginModuleInfoContainer, licenseProvider, moduleHostProvider);
    }

    private void SetBindings()
    {
        // The binding groups are added in this fixed order. Each group depends only on the sources
        // created in InitializeControls and on the view binding source.
        this.SetBindingsDescription();
        this.SetBindingsVentilationSystem();
        this.SetBindingsRegulation();
        this.SetBindingsCooling();
        this.SetBindingsDeviceProperties();
        this.SetBindingsHeatingPower();
        this.SetBindingsCoolingPower();
        this.SetBindingsSetPoints();
    }

    private void SetBindingsDescription()
    {
        // Name, description and colour are bound directly to the view binding source, not to
        // _bsEmission. They are therefore only bound outside FixedValue mode. In FixedValue mode
        // these three controls stay unbound.
        if (base.ViewInputMode != Gardavik.NuoGui.Presenters.Library.ComponentInputModeType.FixedValue)
        {
            // With formattingEnabled true, values are converted and formatted between the control
            // and the data. OnPropertyChanged writes each change back to the data source as soon
            // as the control value changes, instead of waiting for validation. Every binding in
            // this file uses these same two settings.
            txtName.DataBindings.Add("Value", base.ViewBindingSource, "Name", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            txtDescription.DataBindings.Add("Value", base.ViewBindingSource, "Description", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
            colVisualisation.DataBindings.Add("Value", base.ViewBindingSource, "Colour", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }

    private void SetBindingsVentilationSystem()
    {
        // The label shows a string property of the emission, so this binding only displays the
        // ventilation system type.
        lblVentilationSystemValue.DataBindings.Add("Text", _bsEmission, "VentilationSystemTypeAsString", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        chkHasDecentralHeatRecovery.DataBindings.Add("Checked", _bsEmission, "HasDecentralHeatRecovery", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
    }

    private void SetBindingsRegulation()
    {
        chkHasLocalControl.DataBindings.Add("Checked", _bsEmission, "HasLocalControl", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        chkIndividualMetering.DataBindings.Add("Checked", _bsEmission, "HasIndividualMetering", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        // The combo edits EmissionControlType, which is the value
        // HasAdaptiveTemperatureLimitsControl switches on to decide whether adaptive temperature
        // limits are shown.
        cmbControlOn.DataBindings.Add("Value", _bsEmission, "EmissionControlType", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
    }

    private void SetBindingsCooling()
    {
        // The cooling flag is a single checkbox on the emission object.
        chkHasCooling.DataBindings.Add("Checked", _bsEmission, "HasCooling", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
    }

    private void SetBindingsDeviceProperties()
    {
        // All properties in this method are bound through the device source. They show and edit
        // the device that source currently supplies, not the emission itself.
        txtDeviceName.DataBindings.Add("Value", _bsEmissionDevice, "Name", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbDeviceType.DataBindings.Add("Value", _bsEmissionDevice, "Type", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbSubtypeHeating.DataBindings.Add("Value", _bsEmissionDevice, "SubtypeHeating", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbSubtypeCooling.DataBindings.Add("Value", _bsEmissionDevice, "SubtypeCooling", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbSubtypeHeatingAndCoolingSeparated.DataBindings.Add("Value", _bsEmissionDevice, "SubtypeHeatingAndCoolingSeparated", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbSubtypeHeatingAndCoolingCombined.DataBindings.Add("Value", _bsEmissionDevice, "SubtypeHeatingAndCoolingCombined", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbRadiantHeaterForHighSpacesType.DataBindings.Add("Value", _bsEmissionDevice, "RadiantHeaterForHighSpacesType", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbRadiatorLocation.DataBindings.Add("Value", _bsEmissionDevice, "RadiatorLocation", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbThermalActiveDeviceLocation.DataBindings.Add("Value", _bsEmissionDevice, "ThermalActiveDeviceLocation", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbEnergyCarrierRadiantHeaterForHighSpaces.DataBindings.Add("Value", _bsEmissionDevice, "EnergyCarrierRadiantHeaterForHighSpaces", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbAirHeaterType.DataBindings.Add("Value", _bsEmissionDevice, "AirHeaterType", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbVavControl.DataBindings.Add("Value", _bsEmissionDevice, "VavControl", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbBiomassDeviceType.DataBindings.Add("Value", _bsEmissionDevice, "BiomassDeviceType", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbBiomassDevicePosition.DataBindings.Add("Value", _bsEmissionDevice, "BiomassDevicePosition", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbBiomassRating.DataBindings.Add("Value", _bsEmissionDevice, "BiomassRating", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        chkHasCombustionGasExhaust.DataBindings.Add("Checked", _bsEmissionDevice, "HasCombustionGasExhaust", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        chkHasPilotFlame.DataBindings.Add("Checked", _bsEmissionDevice, "HasPilotFlame", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbIsLowTemperature.DataBindings.Add("Value", _bsEmissionDevice, "IsLowTemperature", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneShaftPower.DataBindings.Add("Value", _bsEmissionDevice, "ShaftPower", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        // Each user-defined value is bound as a pair: a checkbox for the Has... flag and a numeric
        // editor for the value itself. Heating and cooling generation efficiency and the
        // convection fraction all follow this pattern.
        chkHasUserDefinedGenerationEfficiencyHeating.DataBindings.Add("Checked", _bsEmissionDevice, "HasUserDefinedGenerationEfficiencyHeating", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneUserDefinedGenerationEfficiencyHeating.DataBindings.Add("Value", _bsEmissionDevice, "UserDefinedGenerationEfficiencyHeating", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        chkHasUserDefinedGenerationEfficiencyCooling.DataBindings.Add("Checked", _bsEmissionDevice, "HasUserDefinedGenerationEfficiencyCooling", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneUserDefinedGenerationEfficiencyCooling.DataBindings.Add("Value", _bsEmissionDevice, "UserDefinedGenerationEfficiencyCooling", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        chkHasUserDefinedConvectionFraction.DataBindings.Add("Checked", _bsEmissionDevice, "HasUserDefinedConvectionFraction", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneConvectionFraction.DataBindings.Add("Value", _bsEmissionDevice, "ConvectionFraction", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        // The default convection fraction is bound only for display. The editor is made read-only
        // and disabled, so it never writes back, while ConvectionFraction stays editable next to
        // it.
        uneConvectionFractionDefault.DataBindings.Add("Value", _bsEmissionDevice, "ConvectionFractionDefault", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneConvectionFractionDefault.ReadOnly = true;
        uneConvectionFractionDefault.Enabled = false;
        chkRadiatorIsFanDriven.DataBindings.Add("Checked", _bsEmissionDevice, "RadiatorIsFanDriven", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
    }

    private void SetBindingsHeatingPower()
    {
        // The combo boxes here are bound to the boolean properties PowerIsUnlimited and
        // HasDefaultSpecification rather than to enum values. The day and night power, unit, and
        // supply, return and ambient temperatures all come from the heating power sub-object.
        cmbHeatingPowerInput.DataBindings.Add("Value", _bsPowerHeating, "PowerIsUnlimited", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneHeatingPowerDay.DataBindings.Add("Value", _bsPowerHeating, "PowerDay", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneHeatingPowerNight.DataBindings.Add("Value", _bsPowerHeating, "PowerNight", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbHeatingPowerUnit.DataBindings.Add("Value", _bsPowerHeating, "PowerUnit", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbHeatingPowerSpecifications.DataBindings.Add("Value", _bsPowerHeating, "HasDefaultSpecification", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneHeatingSupply.DataBindings.Add("Value", _bsPowerHeating, "SupplyTemperature", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneHeatingReturn.DataBindings.Add("Value", _bsPowerHeating, "ReturnTemperature", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneHeatingSurrounding.DataBindings.Add("Value", _bsPowerHeating, "AmbientTemperature", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        // Unlike the lines above, the emission efficiency pair is bound to the device source
        // rather than to _bsPowerHeating. SetBindingsCoolingPower has no matching cooling pair.
        chkHasUserDefinedEmissionEfficiencyHeating.DataBindings.Add("Checked", _bsEmissionDevice, "HasUserDefinedEmissionEfficiencyHeating", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneUserDefinedEmissionEfficiencyHeating.DataBindings.Add("Value", _bsEmissionDevice, "UserDefinedEmissionEfficiencyHeating", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
    }

    private void SetBindingsCoolingPower()
    {
        // Mirrors the heating power bindings property for property, against the cooling power
        // sub-object.
        cmbCoolingPowerInput.DataBindings.Add("Value", _bsPowerCooling, "PowerIsUnlimited", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneCoolingPowerDay.DataBindings.Add("Value", _bsPowerCooling, "PowerDay", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneCoolingPowerNight.DataBindings.Add("Value", _bsPowerCooling, "PowerNight", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbCoolingPowerUnit.DataBindings.Add("Value", _bsPowerCooling, "PowerUnit", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbCoolingPowerSpecifications.DataBindings.Add("Value", _bsPowerCooling, "HasDefaultSpecification", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneCoolingSupply.DataBindings.Add("Value", _bsPowerCooling, "SupplyTemperature", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneCoolingReturn.DataBindings.Add("Value", _bsPowerCooling, "ReturnTemperature", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneCoolingSurrounding.DataBindings.Add("Value", _bsPowerCooling, "AmbientTemperature", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
    }

    private void SetBindingsSetPoints()
    {
        // The HasDefaultTemperatures flags are bound to combo boxes. The day and night
        // temperatures and the temperature rise corrections all bind to the same heating or
        // cooling set-point source as their flag.
        cmbSetpointsHeatingInput.DataBindings.Add("Value", _bsSetPointTemperaturesHeating, "HasDefaultTemperatures", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneSetpointsHeatingDay.DataBindings.Add("Value", _bsSetPointTemperaturesHeating, "TemperatureDay", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneSetpointsHeatingNight.DataBindings.Add("Value", _bsSetPointTemperaturesHeating, "TemperatureNight", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        cmbSetpointsCoolingInput.DataBindings.Add("Value", _bsSetPointTemperaturesCooling, "HasDefaultTemperatures", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneSetpointsCoolingDay.DataBindings.Add("Value", _bsSetPointTemperaturesCooling, "TemperatureDay", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneSetpointsCoolingNight.DataBindings.Add("Value", _bsSetPointTemperaturesCooling, "TemperatureNight", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        // The upper CO2 concentrations for day and night come from their own sub-object of the
        // device, separate from the temperature set points.
        uneConcentrationDayUpper.DataBindings.Add("Value", _bsCarbonDioxideSetPointUpper, "ConcentrationDay", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneConcentrationNightUpper.DataBindings.Add("Value", _bsCarbonDioxideSetPointUpper, "ConcentrationNight", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        // The day and night temperature rise corrections reuse the heating and cooling set-point
        // sources already bound above, so they follow the same device as the set points.
        uneSetpointCorrectionHeatingDay.DataBindings.Add("Value", _bsSetPointTemperaturesHeating, "TemperatureRiseDay", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneSetpointCorrectionHeatingNight.DataBindings.Add("Value", _bsSetPointTemperaturesHeating, "TemperatureRiseNight", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneSetpointCorrectionCoolingDay.DataBindings.Add("Value", _bsSetPointTemperaturesCooling, "TemperatureRiseDay", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
        uneSetpointCorrectionCoolingNight.DataBindings.Add("Value", _bsSetPointTemperaturesCooling, "TemperatureRiseNight", formattingEnabled: true, DataSourceUpdateMode.OnPropertyChanged);
    }
}

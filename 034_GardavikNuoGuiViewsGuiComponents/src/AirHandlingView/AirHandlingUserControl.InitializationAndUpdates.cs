/*
 * Builds and refreshes the air handling view: binding sources, combo boxes, the time schedule,
 * temperature grid lists and charts, and the visibility of heat recovery and air distribution
 * controls. CreateBindingSources builds a tree of ChildBindingSource objects rooted at
 * _bsAirHandling. The grid lists and charts read from the leaf point sources of that tree, so it
 * must be built before CreateTemperatureGridLists or UpdateAirDistribution run. Each created
 * source or control is added to _disposableControls instead of being disposed here. UpdateAll
 * reruns the visibility rules, which depend on the licensed and active calculation modules, the
 * heat loss calculation method and the input mode, then notifies the presenter and refreshes the
 * bound values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule.TimeScheduleWindowsForms.Domain;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.NuoGui.Views.Library.TimeSchedule;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
    public partial class AirHandlingUserControl : BindingUserControl, IAirHandlingView
    {
        /// <summary>
        /// The visibility and enabled passes run between OverallSuspendLayout and
        /// OverallResumeLayout, so the many Visible changes are laid out together rather than one
        /// by one. The presenter is told only after layout resumes. ResetBindings(false) then makes
        /// bound controls reread their values without signalling a schema change.
        /// </summary>
        public override void UpdateAll()
        {
            OverallSuspendLayout();

            PerformVisibilityComponentControlContainer();
            PerformEnabledComponentControlContainer();
            UpdateHeatRecoveryRelatedControls();
            UpdateAirDistribution();
            PerformVisibilityGroupBoxControlContainer();

            OverallResumeLayout();
            UpdatePresenter();
            _bsAirHandlingData.ResetBindings(false);
        }

        /// <summary>
        /// Each combo box gets the values of one enum type, localized by ControlsHelper. The
        /// pairing of combo and enum type is fixed here, so a combo bound to the wrong type would
        /// offer choices that do not match its property.
        /// </summary>
        private void FillComboBoxes()
        {
            ControlsHelper.BindLocalizedEnum(cmbVentilationControlTypeForNaturalSupplySystemA,
                typeof(VentilationControlTypeForNaturalSupplySystemA));
            ControlsHelper.BindLocalizedEnum(cmbVentilationControlTypeForNaturalSupplySystemC,
                typeof(VentilationControlTypeForNaturalSupplySystemC));
            ControlsHelper.BindLocalizedEnum(cmbSupplyControl, typeof(FanControlType));
            ControlsHelper.BindLocalizedEnum(cmbMotorType, typeof(FanMotorType));
            ControlsHelper.BindLocalizedEnum(cmbHeatRecoveryType, typeof(HeatRecoveryType));
            ControlsHelper.BindLocalizedEnum(cmbBypassTypeEpg, typeof(HeatRecoveryBypassType));
            ControlsHelper.BindLocalizedEnum(cmbBypassTypeGs, typeof(HeatRecoveryBypassBuildingSimulationType));
            ControlsHelper.BindLocalizedEnum(cmbFrostProtectionType, typeof(FrostProtectionType));
            ControlsHelper.BindLocalizedEnum(cmbHumidificationType, typeof(HumidificationType));
            ControlsHelper.BindLocalizedEnum(cmbVentilationControlTypeForMechanicalAllSystems,
                typeof(VentilationControlTypeForMechanicalAllSystems));
            ControlsHelper.BindLocalizedEnum(cmbAdiabaticCooling, typeof(AdiabaticCoolingType));
            ControlsHelper.BindLocalizedEnum(cmbNightCoolingType, typeof(NightCoolingType));
            ControlsHelper.BindLocalizedEnum(cmbAirTightnessClass, typeof(DuctAirTightnessClass));
            ControlsHelper.BindLocalizedEnum(cmbStructure, typeof(AirDistributionStructure));
            ControlsHelper.BindLocalizedEnum(cmbTemperatures, typeof(AhuOutletTemperatureType));
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "Objects are added to the list of disposable objects")]
        private void CreateBindingSources()
        {
            // _bsAirHandling must already exist, because every source below hangs from it. Each
            // parent is created before its children since the child constructor takes the parent
            // and a member name.
            _bsAirHandlingData = new ChildBindingSource(_bsAirHandling, "Data");
            _disposableControls.Add(_bsAirHandlingData);
            _bsFansSystem = new ChildBindingSource(_bsAirHandlingData, "FansSystem");
            _disposableControls.Add(_bsFansSystem);
            // Supply and exhaust fans are both children of FansSystem; the exhaust source binds
            // the member named "ReturnFans".
            _bsSupplyFans = new ChildBindingSource(_bsFansSystem, "SupplyFans");
            _disposableControls.Add(_bsSupplyFans);
            _bsExhaustFans = new ChildBindingSource(_bsFansSystem, "ReturnFans");
            _disposableControls.Add(_bsExhaustFans);
            _bsResidentialMethodology = new ChildBindingSource(_bsAirHandlingData, "ResidentialMethodology");
            _disposableControls.Add(_bsResidentialMethodology);
            _bsHeatingCoil = new ChildBindingSource(_bsAirHandlingData, "HeatingCoil");
            _disposableControls.Add(_bsHeatingCoil);
            _bsHeatingCoilPower = new ChildBindingSource(_bsHeatingCoil, "HeatingCoilPower");
            _disposableControls.Add(_bsHeatingCoilPower);
            _bsCoolingCoil = new ChildBindingSource(_bsAirHandlingData, "CoolingCoil");
            _disposableControls.Add(_bsCoolingCoil);
            _bsCoolingCoilPower = new ChildBindingSource(_bsCoolingCoil, "CoolingCoilPower");
            _disposableControls.Add(_bsCoolingCoilPower);
            _bsAdiabaticCooling = new ChildBindingSource(_bsAirHandlingData, "AdiabaticCooling");
            _disposableControls.Add(_bsAdiabaticCooling);
            _bsHeatRecovery = new ChildBindingSource(_bsAirHandlingData, "HeatRecovery");
            _disposableControls.Add(_bsHeatRecovery);
            _bsRecirculation = new ChildBindingSource(_bsAirHandlingData, "Recirculation");
            _disposableControls.Add(_bsRecirculation);
            _bsHumidification = new ChildBindingSource(_bsAirHandlingData, "Humidification");
            _disposableControls.Add(_bsHumidification);
            _bsDehumidification = new ChildBindingSource(_bsAirHandlingData, "Dehumidification");
            _disposableControls.Add(_bsDehumidification);
            _bsNightHeatingControl = new ChildBindingSource(_bsAirHandlingData, "NightHeatingControl");
            _disposableControls.Add(_bsNightHeatingControl);
            _bsNightCoolingControl = new ChildBindingSource(_bsAirHandlingData, "NightCoolingControl");
            _disposableControls.Add(_bsNightCoolingControl);
            _bsAirDistribution = new ChildBindingSource(_bsAirHandlingData, "AirDistribution");
            _disposableControls.Add(_bsAirDistribution);
            // The point lists sit four levels deep: AirDistribution, then DistributionTemperature,
            // then one of the four curves, then that curve's AirTemperatureCurvePoints member. All
            // four curves use the same member name, so only the parent source tells them apart.
            _bsDistributionTemperature = new ChildBindingSource(_bsAirDistribution, "DistributionTemperature");
            _disposableControls.Add(_bsDistributionTemperature);
            _bsTemperatureCurveDay = new ChildBindingSource(_bsDistributionTemperature, "TemperatureCurveDay");
            _disposableControls.Add(_bsTemperatureCurveDay);
            _bsTemperaturePointsDay = new ChildBindingSource(_bsTemperatureCurveDay, "AirTemperatureCurvePoints");
            _disposableControls.Add(_bsTemperaturePointsDay);
            _bsTemperatureCurveNight = new ChildBindingSource(_bsDistributionTemperature, "TemperatureCurveNight");
            _disposableControls.Add(_bsTemperatureCurveNight);
            _bsTemperaturePointsNight = new ChildBindingSource(_bsTemperatureCurveNight, "AirTemperatureCurvePoints");
            _disposableControls.Add(_bsTemperaturePointsNight);
            _bsReturnTemperatureCurveDay =
                new ChildBindingSource(_bsDistributionTemperature, "ReturnTemperatureCurveDay");
            _disposableControls.Add(_bsReturnTemperatureCurveDay);
            _bsReturnTemperaturePointsDay =
                new ChildBindingSource(_bsReturnTemperatureCurveDay, "AirTemperatureCurvePoints");
            _disposableControls.Add(_bsReturnTemperaturePointsDay);
            _bsReturnTemperatureCurveNight =
                new ChildBindingSource(_bsDistributionTemperature, "ReturnTemperatureCurveNight");
            _disposableControls.Add(_bsReturnTemperatureCurveNight);
            _bsReturnTemperaturePointsNight =
                new ChildBindingSource(_bsReturnTemperatureCurveNight, "AirTemperatureCurvePoints");
            _disposableControls.Add(_bsReturnTemperaturePointsNight);
        }
        
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "Object is added to the list of disposable objects")]
        private void CreateTimeSchedule()
        {
            // The schedule control takes the current input mode and is fixed to the operation
            // schedule type.
            _timeScheduleUserControl = new TimeScheduleUserControl(ComponentInputModeType, TimeScheduleType.Operation, true);
            _disposableControls.Add(_timeScheduleUserControl);
        }
        
        /// <summary>
        /// Depends on CreateTimeSchedule having set _timeScheduleUserControl first; this only
        /// places that control inside the schedule panel.
        /// </summary>
        private void InitializeTimeSchedule()
        {
            SuspendLayout();

            pnlTimeSchedule.ClientArea.Controls.Add(_timeScheduleUserControl);
            
            ResumeLayout(false);
        }

        /// <summary>
        /// Uses the point and curve binding sources, so CreateBindingSources must run first. The
        /// two supply curves pass false and the two return curves pass true for
        /// isReturnTemperature.
        /// </summary>
        private void CreateTemperatureGridLists()
        {
            SuspendLayout();
            _grdTemperaturePointsDay =
                CreateTemperatureGridList(pnlTemperaturePointsDay, _bsTemperaturePointsDay, _bsTemperatureCurveDay,
                    false);
            _grdTemperaturePointsNight =
                CreateTemperatureGridList(pnlTemperaturePointsNight, _bsTemperaturePointsNight, _bsTemperatureCurveNight,
                    false);
            _grdReturnTemperaturePointsDay = CreateTemperatureGridList(pnlReturnTemperaturePointsDay,
                _bsReturnTemperaturePointsDay, _bsReturnTemperatureCurveDay, true);
            _grdReturnTemperaturePointsNight = CreateTemperatureGridList(pnlReturnTemperaturePointsNight,
                _bsReturnTemperaturePointsNight, _bsReturnTemperatureCurveNight, true);
            ResumeLayout(false);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "Object is added to the list of disposable objects")]
        private TemperatureGridListUserControl CreateTemperatureGridList(UltraPanel panel,
            BindingSource bsAirTemperatureCurvePoints, BindingSource bsAirTemperatureCurve, bool isReturnTemperature)
        {
            // The curve source goes to the constructor and the point list goes in through
            // SetDataSource. The control is docked to fill its panel and registered for later
            // disposal.
            TemperatureGridListUserControl temperatureGridListUserControl =
                new TemperatureGridListUserControl(bsAirTemperatureCurve, isReturnTemperature);
            panel.ClientArea.Controls.Add(temperatureGridListUserControl);
            temperatureGridListUserControl.Dock = DockStyle.Fill;
            temperatureGridListUserControl.SetDataSource(bsAirTemperatureCurvePoints);
            _disposableControls.Add(temperatureGridListUserControl);
            return temperatureGridListUserControl;
        }

        private void InitializeSupplyAndExhaustPower()
        {
            // Each power editor gets its own PowerDataFilter instance rather than a shared one.
            uneSupplyPower.DataFilter = new PowerDataFilter();
            uneExhaustPower.DataFilter = new PowerDataFilter();
        }

        /// <summary>
        /// Y labels and the single-colour palette use _airTemperatureColor, so the curve and its
        /// axis share a colour. Only the X label colour differs from chart to chart.
        /// </summary>
        private void InitializeChart(UltraChart chart, Color xLabelColor)
        {
            chart.Axis.X.Labels.FontColor = xLabelColor;
            chart.Axis.Y.Labels.FontColor = _airTemperatureColor;
            chart.ColorModel.CustomPalette = new[] { _airTemperatureColor };
        }

        private void UpdateHeatRecoveryRelatedControls()
        {
            // The module, method and mode flags are read once and then reused for every rule
            // below. View mode (isCheck) overrides the module checks in some rules but not in
            // others.
            HeatLossCalculationMethod heatLossCalculationMethod = HeatLossCalculationMethod;
            bool hasSchedule = ModuleIsLicensedAndActive(CalculationModuleType.EpgCalculation);
            bool hasBuildingSimulation = ModuleIsLicensedAndActive(CalculationModuleType.BuildingSimulation);
            bool isResidential = heatLossCalculationMethod == HeatLossCalculationMethod.Method2012;
            bool isEpg = heatLossCalculationMethod == HeatLossCalculationMethod.Method2017;
            bool isEpgTeditorAhu = heatLossCalculationMethod == HeatLossCalculationMethod.Method2023;
            bool isCheck = ComponentInputModeType == ComponentInputModeType.View;
            AhuData ahuData = CurrentAirHandlingData;
            HeatRecovery heatRecovery = CurrentHeatRecovery;
            ResidentialMethodology residentialMethodology = CurrentResidentialMethodology;
            bool enabled;

            // Since && binds tighter than ||, the schedule module shows the type only for the 2012
            // or 2017 method. Example: with only the schedule module, method 2023 and edit mode,
            // the heat recovery type is hidden. In view mode or with building simulation it is
            // shown whenever the unit has heat recovery.
            enabled = ahuData != null && ahuData.HasHeatRecovery &&
                      (isCheck || hasBuildingSimulation || hasSchedule && (isResidential || isEpg));
            lblHeatRecoveryType.Visible = enabled;
            cmbHeatRecoveryType.Visible = enabled;

            // Same rule as the type combo, except that the schedule module alone shows the
            // efficiency only for the 2017 method, not for 2012.
            enabled = ahuData != null && ahuData.HasHeatRecovery &&
                      (isCheck || hasBuildingSimulation || hasSchedule && isEpg);
            chkHasThermalEfficiency.Visible = enabled;
            uneHeatRecoveryEfficiency.Visible = enabled;
            lblHeatRecoveryEfficiencyUnit.Visible = enabled;

            // Frost protection is offered only in the schedule calculation, for residential or
            // EPG, and never for heat pump heat recovery.
            enabled = ahuData != null && heatRecovery != null && ahuData.HasHeatRecovery &&
                      heatRecovery.Type != HeatRecoveryType.HeatPump && hasSchedule &&
                      (isResidential || isEpg);
            // Both label and combo follow the flag computed just above, so they never differ in
            // visibility.
            lblFrostProtectionType.Visible = enabled;
            cmbFrostProtectionType.Visible = enabled;

            // The && binds tighter than ||, so this reads as (heat pump or a preheating frost
            // type) and residential, or else EpgTeditorAhu. With EpgTeditorAhu, the type and frost
            // protection rules do not apply, but a heat recovery object and the schedule module
            // are still required.
            enabled = ahuData != null && heatRecovery != null && ahuData.HasHeatRecovery &&
                      hasSchedule &&
                      ((heatRecovery.Type == HeatRecoveryType.HeatPump ||
                        heatRecovery.FrostProtectionType == FrostProtectionType.OutsideAirPreheating ||
                        heatRecovery.FrostProtectionType == FrostProtectionType.OutsideAirPreheatingByRecirculation) &&
                       isResidential || isEpgTeditorAhu);
            // The three controls for the temperature after recovery share one flag. They are
            // hidden whenever heatRecovery is null, even in view mode.
            lblTempAfterRecovery.Visible = enabled;
            uneTempAfterRecovery.Visible = enabled;
            lblTempAfterRecoveryUnit.Visible = enabled;

            // The temperature after preheating is shown only for EPG and only for the two
            // preheating frost types.
            enabled = ahuData != null && heatRecovery != null && ahuData.HasHeatRecovery &&
                      heatRecovery.Type != HeatRecoveryType.HeatPump &&
                      (heatRecovery.FrostProtectionType == FrostProtectionType.OutsideAirPreheating ||
                       heatRecovery.FrostProtectionType == FrostProtectionType.OutsideAirPreheatingByRecirculation) &&
                      hasSchedule && isEpg;
            lblTemperatureAfterPreheating.Visible = enabled;
            uneTemperatureAfterPreheating.Visible = enabled;
            lblTemperatureAfterPreheatingUnit.Visible = enabled;

            // The flow rate reduction factor depends on the residential methodology object, not on
            // heat recovery. It needs equivalence ventilation, the schedule module and the 2012
            // method.
            enabled = residentialMethodology != null && residentialMethodology.HasEquivalenceVentilation &&
                      hasSchedule && isResidential;
            lblFlowRateReductionFactor.Visible = enabled;
            uneFlowRateReductionFactor.Visible = enabled;
            lblFlowRateReductionFactorUnit.Visible = enabled;

            // The residential methodology group is hidden for the schedule module with the 2017
            // method outside view mode. Nothing here makes it visible again, so in other cases it
            // keeps whatever visibility it already had.
            if (hasSchedule && isEpg && !isCheck)
            {
                egbMethodologyResidential.Visible = false;
            }
        }

        private void UpdatePresenter()
        {
            // With no subscribers the null-conditional call does nothing.
            ViewUpdated?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateAirDistribution()
        {
            bool hasSchedule = ModuleIsLicensedAndActive(CalculationModuleType.EpgCalculation);
            bool hasBuildingSimulation = ModuleIsLicensedAndActive(CalculationModuleType.BuildingSimulation);
            bool isCheck = ComponentInputModeType == ComponentInputModeType.View;
            AhuData ahuData = CurrentAirHandlingData;

            // Without AHU data or mechanical ventilation, the group box's visibility is left
            // unchanged. The three checks below run in order, and each later match overwrites the
            // earlier one: view mode wins over building simulation, which wins over the schedule
            // module. Example: schedule only and no heating coil gives hidden. Adding building
            // simulation with a cooling coil gives visible.
            if (ahuData != null && ahuData.HasMechanicalVentilation)
            {
                if (hasSchedule)
                {
                    egbAirDistribution.Visible = ahuData.HasHeatingCoil;
                }

                if (hasBuildingSimulation)
                {
                    // Read as: a heating coil, or a cooling coil, or mechanical supply and exhaust
                    // together with heat recovery or recirculation.
                    egbAirDistribution.Visible = ahuData.HasHeatingCoil || ahuData.HasCoolingCoil ||
                                                 ahuData.HasMechanicalAirSupply && ahuData.HasMechanicalAirExhaust &&
                                                 (ahuData.HasHeatRecovery || ahuData.HasRecirculation);
                }

                if (isCheck)
                {
                    egbAirDistribution.Visible = true;
                }
            }

            // The charts are refreshed even when the group box is hidden. OfType keeps only
            // AirTemperatureCurvePoint items from each binding list.
            UpdateChart(chaDay, _bsTemperaturePointsDay.List.OfType<AirTemperatureCurvePoint>().ToList());
            UpdateChart(chaNight,
                _bsTemperaturePointsNight.List.OfType<AirTemperatureCurvePoint>().ToList());
            UpdateChart(chaReturnDay,
                _bsReturnTemperaturePointsDay.List.OfType<AirTemperatureCurvePoint>().ToList());
            UpdateChart(chaReturnNight,
                _bsReturnTemperaturePointsNight.List.OfType<AirTemperatureCurvePoint>().ToList());
        }

        /// <summary>
        /// Points are sorted by outside temperature, ascending, so the line runs left to right and
        /// GetDataTable can treat the first and last points as the lowest and highest. The chart's
        /// own X axis range is passed so the curve can be stretched to its edges.
        /// </summary>
        private void UpdateChart(UltraChart chart, IList<AirTemperatureCurvePoint> temperatureCurvePoints)
        {
            chart.Data.DataSource = GetDataTable(
                temperatureCurvePoints
                    .OrderBy(x => x.OutsideTemperature.Value)
                    .ToList(),
                chart.Axis.X.RangeMin, chart.Axis.X.RangeMax);
            chart.Data.DataBind();
        }

        /// <summary>
        /// The table has two double columns: outside temperature for X and air temperature for Y.
        /// The caller must pass points already sorted by outside temperature.
        /// </summary>
        private DataTable GetDataTable(IList<AirTemperatureCurvePoint> temperaturePoints, double minX, double maxX)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.AddRange(new[]
            {
                new DataColumn("Col1", typeof(double)),
                new DataColumn("Col2", typeof(double))
            });
            // An empty list gives an empty table with just the two columns, so the chart binds to
            // no rows.
            if (temperaturePoints.Count > 0)
            {
                // If the curve starts right of the axis minimum, a row at minX with the first air
                // temperature draws a flat segment out to the left edge. Example: points (-10, 30)
                // and (15, 20) on an axis from -20 to 20 give the rows (-20, 30), (-10, 30), (15,
                // 20), (20, 20). A first point exactly at minX adds no extra row.
                if (temperaturePoints[0].OutsideTemperature.Value > minX)
                {
                    dataTable.Rows.Add(minX, temperaturePoints[0].AirTemperature.Value);
                }

                foreach (AirTemperatureCurvePoint temperaturePoint in temperaturePoints)
                {
                    dataTable.Rows.Add(temperaturePoint.OutsideTemperature.Value,
                        temperaturePoint.AirTemperature.Value);
                }

                // Mirrors the left edge: a last point below maxX is held flat out to the right
                // edge at the last air temperature.
                if (temperaturePoints[temperaturePoints.Count - 1].OutsideTemperature.Value < maxX)
                {
                    dataTable.Rows.Add(maxX, temperaturePoints[temperaturePoints.Count - 1].AirTemperature.Value);
                }
            }

            return dataTable;
        }
    }
}

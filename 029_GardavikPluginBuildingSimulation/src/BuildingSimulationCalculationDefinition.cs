/*
 * Runs the plugin's building simulation calculation. It first checks that a calculated building
 * group with building data and at least one calculated room exists, then has the host run the
 * external simulation calculation. It then clears old results and builds project-level and
 * building-level results from the monthly building results. Energy data, calibration, payback,
 * yearly and building-specific results, and per-square-metre indicators are derived in sequence,
 * because later steps read earlier outputs. Progress is reported at 0, 10 and 100 percent, and a
 * cancellation detected at 0 or 10 percent ends the run early.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Gardavik.Plugin.BuildingSimulation.KpiDashboard;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.BuildingSimulation.Results;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostAccess;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.Plugin.HostModules.HostCalculations;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// Calculation definition that depends on the module given to its constructor. The module
    /// supplies the host, logger, calculation host and external definitions used in every step.
    /// </summary>
    public class BuildingSimulationCalculationDefinition : CalculationDefinitionBase
    {
        private readonly Module _module;
        public override string Caption => PublicResources.GardavikBuildingSimulationPlugin;

        public override void Calculate(CalculationProcessBase calculationProcess)
        {
            // The helper reports its own errors, so a false result only needs to end the run here.
            // It fails when there is no calculated building group, no calculated room, or no
            // building data on the group.
            if (!TryGetCalculatedBuilding(calculationProcess, out var calculatedBuildingGroup)) return;

            // The external simulation must both execute and succeed. Either failure has already
            // been reported inside the helper.
            if (!TryPerformBuildingSimulation(calculationProcess)) return;

            var progressPercent = 0;
            if (!ShowProgress(calculationProcess, progressPercent, "Started")) return;

            // The sub-progress object receives the current value 0 and 10, the value the main
            // progress is set to once clearing is done.
            var originalBuildingCalculationProcess = new CalculationProgress(calculationProcess, progressPercent, 10);
            _module.ClearResults(originalBuildingCalculationProcess, calculationProcess);
            progressPercent = 10;

            if (!ShowProgress(calculationProcess, progressPercent, "Calculate project level")) return;

            var project = _module.Host.Project;
            // A null project ends the run silently: no error is reported and no final progress is
            // shown.
            if (project == null) return;

            var variationEquation = project.GetAspectData<VariationEquation>(calculationProcess);

            var inputData = new BuildingInformationReader();
            var buildingInformation = inputData.GetFromProject(project, _module.Logger, calculationProcess);
            if (buildingInformation == null) return;

            // Sums the floor area, measured to internal dimensions below the plenum, of calculated
            // rooms only. BuildingRelatedResults receives this total and uses it in
            // ConvertToPerUsageArea for the per-square-metre values below.
            var usageArea = _module.Host.Rooms.Where(x => x.CalculatedResolved(_module)).Sum(roomBase => roomBase.GetFloorArea(AreaType.InternalDimensionsBelowPlenum, calculationProcess).Value);

            var buildingCalculation = new BuildingRelatedResults(buildingInformation, project, usageArea);
            buildingCalculation.Calculate(calculationProcess);

            var energyData = new BuildingEnergyData { Value = buildingCalculation.MonthlyBuildingResults, UsageArea = usageArea };

            project.SetResultData(energyData, calculationProcess);

            // Calibration results must be generated before the building-specific results, which
            // take calibrationResults.ResultsData as input.
            var calibrationResults = new CalibrationResults(project, buildingCalculation.MonthlyBuildingResults, calculationProcess);
            calibrationResults.GenerateResultData();
            project.SetResultData(calibrationResults.ResultsData, calculationProcess);

            var paybackTime = new PaybackTimeResults(buildingInformation, project, buildingCalculation.MonthlyBuildingResults, calculationProcess);
            paybackTime.Calculate();
            project.SetResultData(paybackTime.ResultsData, calculationProcess);

            var calculationForYearlyResults = new YearlyResultsCalculation();
            var yearlyResults = calculationForYearlyResults.Calculate(energyData);
            // Yearly and building-specific results are stored on the calculated building group;
            // the other results in this method are stored on the project.
            calculatedBuildingGroup.SetResultData(yearlyResults, calculationProcess);

            var specificBuildingCalculation = new BuildingResultsCalculation();
            // Combines the equation setup with the energy data, calibration data and payback data
            // computed above.
            var buildingResults = specificBuildingCalculation.Calculate(variationEquation.EquationSetup, energyData, calibrationResults.ResultsData, paybackTime.ResultsData);
            calculatedBuildingGroup.SetResultData(buildingResults, calculationProcess);

            // Each indicator sums one monthly field over all monthly results and converts that sum
            // with ConvertToPerUsageArea.
            project.SetResultData(new EnergyCostsPerM2 { Value = buildingCalculation.ConvertToPerUsageArea(buildingCalculation.MonthlyBuildingResults.Sum(x => x.TotalEnergyCosts)) }, calculationProcess);
            project.SetResultData(new Co2EmissionPerM2 { Value = buildingCalculation.ConvertToPerUsageArea(buildingCalculation.MonthlyBuildingResults.Sum(x => x.TotalCo2Emissions)) }, calculationProcess);
            project.SetResultData(new ElectricityPerM2 { Value = buildingCalculation.ConvertToPerUsageArea(buildingCalculation.MonthlyBuildingResults.Sum(x => x.TotalEnergyUsageElectricity)) }, calculationProcess);
            project.SetResultData(new GasPerM2 { Value = buildingCalculation.ConvertToPerUsageArea(buildingCalculation.MonthlyBuildingResults.Sum(x => x.TotalConsumptionGas)) }, calculationProcess);
            project.SetResultData(new EnergyUsePerM2 { Value = buildingCalculation.ConvertToPerUsageArea(buildingCalculation.MonthlyBuildingResults.Sum(x => x.TotalEnergyUsage)) }, calculationProcess);
            project.SetResultData(new PrimaryEnergyPerM2 { Value = buildingCalculation.ConvertToPerUsageArea(buildingCalculation.MonthlyBuildingResults.Sum(x => x.TotalPrimaryEnergy)) }, calculationProcess);

            // The payback time indicator is written only when the variation equation is set up for
            // payback time calculation.
            if (variationEquation.EquationSetup == EquationSetupType.PaybackTimeCalculation)
            {
                project.SetResultData(new PaybackTime { Value = paybackTime.ResultsData.PaybackTime }, calculationProcess);
            }

            // A null specific not-productive-hours value is stored as 0 through GetValueOrDefault.
            project.SetResultData(new NotProductivityHoursPerM2 {Value = buildingResults.SpecificNotProductiveHours.GetValueOrDefault()}, calculationProcess);
            project.SetResultData(new SimulatedCostSavingProductivityPerM2 { Value = buildingResults.SimulatedSpecificCostSavingProductivity }, calculationProcess);

            progressPercent = 100;
            // The returned cancellation flag is ignored because no work follows.
            ShowProgress(calculationProcess, progressPercent, "Finished");
        }

        /// <summary>
        /// Has two failure paths. If the host cannot execute the calculation, the user is told the
        /// module is not licensed or not active. If it ran but did not succeed, only the process
        /// error is reported. Either way, false stops Calculate.
        /// </summary>
        private bool TryPerformBuildingSimulation(CalculationProcessBase process)
        {
            var calculation = _module.GetExternalDefinition<BuildingSimulationCalculationDefinitionBase>();
            var calculationHost = _module.CalculationHost;
            if (!calculationHost.TryExecuteCalculation(calculation, process))
            {
                _module.Logger.NotifyUser(TraceEventType.Error, Resources.ModuleBuildingSimulationNotLicensedOrNotActive);
                process.ReportError();
                return false;
            }

            if (!calculationHost.CalculationHasSucceeded(calculation, process))
            {
                process.ReportError();
                return false;
            }

            return true;
        }
        /// <summary>
        /// Checks run in order: calculated building groups, calculated rooms, then building data on
        /// the chosen group. Each failure notifies the user, reports an error, leaves the out value
        /// null and returns false. When several building groups are calculated, only the first is
        /// used.
        /// </summary>
        private bool TryGetCalculatedBuilding(CalculationProcessBase calculationProcess, out GroupBase calculatedBuildingGroup)
        {
            var buildingGroupDefinition = _module.GetExternalDefinition<BuildingGroupDefinition>();
            var buildingGroups = _module.Host.Groups.Where(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId && x.CalculatedResolved(_module)).ToArray();
            if (buildingGroups.Length == 0)
            {
                calculatedBuildingGroup = null;
                _module.Logger.NotifyUser(TraceEventType.Error, Resources.NoCalculatedBuildings);
                calculationProcess.ReportError();
                return false;
            }
            if (_module.Host.Rooms.Count(room => room.CalculatedResolved(_module)) == 0)
            {
                calculatedBuildingGroup = null;
                _module.Logger.NotifyUser(TraceEventType.Error, Resources.NoCalculatedRooms);
                calculationProcess.ReportError();
                return false;
            }

            calculatedBuildingGroup = buildingGroups[0];
            if (!calculatedBuildingGroup.TryGetAspectData<BuildingDataBase>(calculationProcess, out var calculatedBuilding))
            {
                calculatedBuildingGroup = null;
                _module.Logger.NotifyUser(TraceEventType.Error, Resources.BuildingDataFromHostNotPresent);
                calculationProcess.ReportError();
            }

            return calculatedBuildingGroup != null;
        }

        public override bool ReportsProgress => true;
        public override bool SupportsCancellation => true;

        /// <summary>
        /// Returns false only when cancellation is supported, pending and confirmed by IsCanceled.
        /// Reporting progress never stops the run by itself.
        /// </summary>
        private bool ShowProgress(CalculationProcessBase process, int percent, string state)
        {
            if (ReportsProgress)
            {
                process.ReportProgress(
                    percent,
                    state);
            }

            if (SupportsCancellation && process.CancellationPending && process.IsCanceled())
            {
                return false;
            }

            return true;
        }

        public BuildingSimulationCalculationDefinition(Module module)
        {
            _module = module;
        }

        /// <summary>
        /// A new Guid object is built on each access, but always with the same value, which
        /// identifies this definition.
        /// </summary>
        public override Guid TypeId => new Guid("EC13EDE4-380C-49CF-8695-6CDBC177654D");

        public override ModuleBase ContainingModule => _module;
    }
}

/*
 * Compares reference yearly energy costs with simulated ones to get cost savings and a payback
 * time. For each carrier the reference cost is an average consumption from the variation equation
 * times the setup's price. The simulated cost is that carrier's cost summed over all monthly
 * results, and their difference is the saving. An optional lost-productivity saving and the
 * additional annual costs are added. The payback time is the total cost of measures divided by
 * those savings. Calculate writes everything into ResultsData, which callers read afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.BuildingSimulation.Results;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// This class contains the payback time results of the building simulation calculation
    /// </summary>
    public class PaybackTimeResults
    {
        /// <summary>
        /// Created once and filled only by Calculate; until then it holds whatever PaybackTimeData
        /// starts with.
        /// </summary>
        private readonly PaybackTimeData _resultsData = new PaybackTimeData();
        private readonly VariationEquation _variationEquation;
        private readonly BuildingSimulationSetup _setup;
        private readonly BuildingInformation _information;
        private readonly IList<MonthlyBuildingResults> _monthlyBuildingResults;

        /// <summary>
        /// Gives access to the building results data.
        /// </summary>
        public PaybackTimeData ResultsData => _resultsData;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="buildingInformation">Building information</param>
        /// <param name="project">Project</param>
        /// <param name="monthlyBuildingResults">Monthly building results</param>
        /// <param name="calculationProcess">The current calculation process</param>
        public PaybackTimeResults(BuildingInformation buildingInformation, ProjectBase project, IList<MonthlyBuildingResults> monthlyBuildingResults, CalculationProcessBase calculationProcess)
        {
            // Both the variation equation and the setup are looked up for the given calculation
            // process, so the prices and averages belong to that process.
            _variationEquation = project.GetAspectData<VariationEquation>(calculationProcess);
            _setup = project.GetAspectData<BuildingSimulationSetup>(calculationProcess);
            _information = buildingInformation;
            _monthlyBuildingResults = monthlyBuildingResults;
        }

        /// <summary>
        /// Performs the calculation
        /// </summary>
        public void Calculate()
        {
            // Despite its name, this stores the cost of the simulated non-productive hours, not a
            // saving.
            ResultsData.SimulatedCostSavingProductivity = SimulatedCostSavingProductivity;
            // AdditionalAnnualCosts is added with whatever sign the variation equation holds.
            ResultsData.CostSavings = CostSavingGas + CostSavingElectricity + CostSavingExternalHeat + CostSavingExternalCold + CostSavingBiomass + CostSavingOil + CostSavingProductivity + _variationEquation.AdditionalAnnualCosts;
            ResultsData.AppliedToYear = _variationEquation.CostAppliedToYear;
            // Savings of zero or less give a payback time of 0 instead of a division; for example,
            // measures costing 50000 with savings of 10000 give 5.
            ResultsData.PaybackTime = ResultsData.CostSavings > 0 ? _variationEquation.TotalCostMeasures / ResultsData.CostSavings : 0;
            ResultsData.NonProductiveHours = _information.NonProductiveHoursTotal;
        }

        internal double CostSavingGas
        {
            get
            {
                var referenceEnergyCostsGas = _variationEquation.AverageGasConsumption * _setup.NaturalGasPrice;

                // An empty monthly list sums to 0, so the saving then equals the full reference
                // cost.
                var simulatedEnergyCostsGas = _monthlyBuildingResults.Sum(x => x.TotalEnergyCostsGas);

                return referenceEnergyCostsGas - simulatedEnergyCostsGas;
            }
        }

        internal double CostSavingElectricity
        {
            get
            {
                // The reference is net: purchase minus refund at one electricity price, matched
                // against the simulated net electricity costs.
                var referenceEnergyCostsElectricity = (_variationEquation.AverageElectricityPurchase - _variationEquation.AverageElectricityRefund) * _setup.ElectricityPrice;
                var simulatedEnergyCostsElectricity = _monthlyBuildingResults.Sum(x => x.TotalNetEnergyCostsElectricity);

                return referenceEnergyCostsElectricity - simulatedEnergyCostsElectricity;
            }
        }

        internal double CostSavingExternalHeat
        {
            get
            {
                var referenceEnergyCostsExternalHeat = _variationEquation.AverageHeatConsumption * _setup.ExternalHeatPrice;
                var simulatedEnergyCostsExternalHeat = _monthlyBuildingResults.Sum(x => x.TotalEnergyCostsExternalHeat);

                return referenceEnergyCostsExternalHeat - simulatedEnergyCostsExternalHeat;
            }
        }

        internal double CostSavingExternalCold
        {
            get
            {
                var referenceEnergyCostsExternalCold = _variationEquation.AverageColdConsumption * _setup.ExternalColdPrice;
                var simulatedEnergyCostsExternalCold = _monthlyBuildingResults.Sum(x => x.TotalEnergyCostsExternalCold);

                return referenceEnergyCostsExternalCold - simulatedEnergyCostsExternalCold;
            }
        }

        internal double CostSavingBiomass
        {
            get
            {
                var referenceEnergyCostsBiomass = _variationEquation.AverageBiomassConsumption * _setup.BiomassPrice;
                var simulatedEnergyCostsBiomass = _monthlyBuildingResults.Sum(x => x.TotalEnergyCostsBiomass);

                return referenceEnergyCostsBiomass - simulatedEnergyCostsBiomass;
            }
        }

        internal double CostSavingOil
        {
            get
            {
                var referenceEnergyCostsOil = _variationEquation.AverageOilConsumption * _setup.FuelOilPrice;
                var simulatedEnergyCostsOil = _monthlyBuildingResults.Sum(x => x.TotalEnergyCostsOil);

                return referenceEnergyCostsOil - simulatedEnergyCostsOil;
            }
        }

        /// <summary>
        /// Non-productive hours times hourly wage; for example, 100 h × 30 = 3000.
        /// </summary>
        internal double SimulatedCostSavingProductivity => _information.NonProductiveHoursTotal*_variationEquation.HourlyWage;

        internal double CostSavingProductivity
        {
            get
            {
                double costSavingProductivity = 0;

                // Only counted when the variation equation asks for payback including lost
                // productivity; otherwise it stays 0.
                if (_variationEquation.PaybackIncludingLostProductivity)
                {
                    // For example, 150 reference hours × 30 = 4500, minus the simulated 3000,
                    // gives a saving of 1500.
                    costSavingProductivity = _variationEquation.ReferenceNonProductiveHours * _variationEquation.HourlyWage - SimulatedCostSavingProductivity;
                }

                return costSavingProductivity;
            }
        }
    }
}

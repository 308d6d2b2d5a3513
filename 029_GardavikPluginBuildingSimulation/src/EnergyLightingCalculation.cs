using Gardavik.Plugin.BuildingSimulation.Model;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// Performs the Lighting Energy calculation on the building
    /// </summary>
    public class EnergyLightingCalculation : EnergyCalculationBase
    {
        private readonly MonthlyBuildingInformation _information;
        private readonly MonthlyBuildingResults _results;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="information">Monthly building information</param>
        /// <param name="setup">building simulation setup settings</param>
        /// <param name="results">Monthly building results</param>
        public EnergyLightingCalculation(MonthlyBuildingInformation information, BuildingSimulationSetup setup, MonthlyBuildingResults results) : base(setup)
        {
            _information = information;
            _results = results;
        }

        /// <summary>
        /// Performs the calculation
        /// </summary>
        public void Calculate()
        {
            // Lighting electricity use is taken directly from the lighting internal heat gain of
            // this month, so all lighting power is counted as heat released indoors.
            _results.EnergyUsageLightingElectricity = _information.InternalHeatGainLighting;
            // The CO2, cost and primary energy figures are derived from this usage, so it must be
            // assigned first.
            _results.Co2EmissionsLightingElectricity = CalculateCo2Emission(_results.EnergyUsageLightingElectricity, FuelType.Electricity);
            _results.EnergyCostsLightingElectricity = CalculateEnergyCosts(_results.EnergyUsageLightingElectricity, FuelType.Electricity);
            _results.PrimaryEnergyLightingElectricity = CalculatePrimaryEnergy(_results.EnergyUsageLightingElectricity, FuelType.Electricity);
        }
    }
}

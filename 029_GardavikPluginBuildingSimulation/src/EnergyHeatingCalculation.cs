/*
 * Copies the month's heating energy for five carriers from the building information into the
 * shared results: gas, electricity, external heat, biomass and oil. It then converts gas, biomass
 * and oil into physical consumption quantities through the setup. Finally it derives CO2 emission,
 * energy cost and primary energy for each carrier. No arithmetic happens here beyond those setup
 * and base-class calls.
 */
using Gardavik.Plugin.BuildingSimulation.Model;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// Performs the Heating Energy calculation on the building
    /// </summary>
    public class EnergyHeatingCalculation : EnergyCalculationBase
    {
        /// <summary>
        /// Only read from; the heating energy per carrier is already worked out before this class
        /// runs.
        /// </summary>
        private readonly MonthlyBuildingInformation _information;
        /// <summary>
        /// Shared results object that other energy calculations also write into; this class sets
        /// only the heating fields.
        /// </summary>
        private readonly MonthlyBuildingResults _results;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="information">Monthly building information</param>
        /// <param name="setup">building simulation setup settings</param>
        /// <param name="results">Monthly building results</param>
        public EnergyHeatingCalculation(MonthlyBuildingInformation information, BuildingSimulationSetup setup,
                                            MonthlyBuildingResults results) : base(setup)
        {
            _information = information;
            _results = results;
        }

        /// <summary>
        /// Performs the calculation
        /// </summary>
        public void Calculate()
        {
            // Every line after this block reads these usage fields back, so they must be assigned
            // before any conversion or derived value.
            _results.EnergyUsageHeatingGas = _information.HeatingEnergyGas;
            _results.EnergyUsageHeatingElectricity = _information.HeatingEnergyElectricity;
            _results.EnergyUsageHeatingExternalHeat = _information.HeatingEnergyExternalHeat;
            _results.EnergyUsageHeatingBiomass = _information.HeatingEnergyBiomass;
            _results.EnergyUsageHeatingOil = _information.HeatingEnergyOil;
            // Only gas, biomass and oil get a consumption quantity, converted to m3, kg and liters
            // as the setup method names state; electricity and external heat stay in energy terms.
            _results.ConsumptionHeatingGas = Setup.ConvertGasFromKwhToM3(_results.EnergyUsageHeatingGas);
            _results.ConsumptionHeatingBiomass = Setup.ConvertBiomassFromKwhToKg(_results.EnergyUsageHeatingBiomass);
            _results.ConsumptionHeatingOil = Setup.ConvertFuelOilFromKwhToLiter(_results.EnergyUsageHeatingOil);

            // Each call passes the FuelType matching its carrier, so the setup's factors for that
            // carrier are used; pairing a field with the wrong FuelType would silently apply
            // another carrier's factor.
            _results.Co2EmissionsHeatingGas = CalculateCo2Emission(_results.EnergyUsageHeatingGas, FuelType.Gas);
            _results.Co2EmissionsHeatingElectricity = CalculateCo2Emission(_results.EnergyUsageHeatingElectricity, FuelType.Electricity);
            _results.Co2EmissionsHeatingExternalHeat = CalculateCo2Emission(_results.EnergyUsageHeatingExternalHeat, FuelType.ExternalHeat);
            _results.Co2EmissionsHeatingBiomass = CalculateCo2Emission(_results.EnergyUsageHeatingBiomass, FuelType.Biomass);
            _results.Co2EmissionsHeatingOil = CalculateCo2Emission(_results.EnergyUsageHeatingOil, FuelType.Oil);

            // Costs follow the same carrier-to-FuelType pairing as the emissions above.
            _results.EnergyCostsHeatingGas = CalculateEnergyCosts(_results.EnergyUsageHeatingGas, FuelType.Gas);
            _results.EnergyCostsHeatingElectricity = CalculateEnergyCosts(_results.EnergyUsageHeatingElectricity, FuelType.Electricity);
            _results.EnergyCostsHeatingExternalHeat = CalculateEnergyCosts(_results.EnergyUsageHeatingExternalHeat, FuelType.ExternalHeat);
            _results.EnergyCostsHeatingBiomass = CalculateEnergyCosts(_results.EnergyUsageHeatingBiomass, FuelType.Biomass);
            _results.EnergyCostsHeatingOil = CalculateEnergyCosts(_results.EnergyUsageHeatingOil, FuelType.Oil);

            // Primary energy is derived last from the same usage values and does not depend on the
            // cost or emission results.
            _results.PrimaryEnergyHeatingGas = CalculatePrimaryEnergy(_results.EnergyUsageHeatingGas, FuelType.Gas);
            _results.PrimaryEnergyHeatingElectricity = CalculatePrimaryEnergy(_results.EnergyUsageHeatingElectricity, FuelType.Electricity);
            _results.PrimaryEnergyHeatingExternalHeat = CalculatePrimaryEnergy(_results.EnergyUsageHeatingExternalHeat, FuelType.ExternalHeat);
            _results.PrimaryEnergyHeatingBiomass = CalculatePrimaryEnergy(_results.EnergyUsageHeatingBiomass, FuelType.Biomass);
            _results.PrimaryEnergyHeatingOil = CalculatePrimaryEnergy(_results.EnergyUsageHeatingOil, FuelType.Oil);
       }
    }
}

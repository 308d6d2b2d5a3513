/*
 * Works out the electricity used by external lighting for one month and stores it in the shared
 * monthly results. The yearly total is light count times power per light times annual operating
 * hours, divided by 1000. That total is spread evenly over twelve months. The CO2, cost and
 * primary energy figures come from base-class helpers with the electricity fuel type.
 */
using Gardavik.Plugin.BuildingSimulation.Model;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// Performs the External Lighting Energy calculation on the building
    /// </summary>
    public class EnergyExternalLightingCalculation : EnergyCalculationBase
    {
        // 1 kilowatt is equal to 1000 watt
        private const double NumberOfWattInKiloWatt = 1000;

        private readonly UnregulatedEnergyUse _unregulatedEnergyUse;
        private readonly MonthlyBuildingResults _results;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="unregulatedEnergyUse">unregulated energy use</param>
        /// <param name="setup">building simulation setup settings</param>
        /// <param name="results">Monthly building results</param>
        public EnergyExternalLightingCalculation(UnregulatedEnergyUse unregulatedEnergyUse, BuildingSimulationSetup setup,
            MonthlyBuildingResults results) : base(setup)
        {
            _unregulatedEnergyUse = unregulatedEnergyUse;
            _results = results;
        }

        /// <summary>
        /// Performs the calculation
        /// </summary>
        public void Calculate()
        {
            _results.EnergyUsageExternalLightingElectricity = EnergyUsageExternalLighting/12;
            // The three derived figures read back the usage stored above, so the usage assignment
            // must stay first.
            _results.Co2EmissionsExternalLightingElectricity = CalculateCo2Emission(_results.EnergyUsageExternalLightingElectricity, FuelType.Electricity);
            _results.EnergyCostsExternalLightingElectricity = CalculateEnergyCosts(_results.EnergyUsageExternalLightingElectricity, FuelType.Electricity);
            _results.PrimaryEnergyExternalLightingElectricity = CalculatePrimaryEnergy(_results.EnergyUsageExternalLightingElectricity, FuelType.Electricity);
        }

        /// <summary>
        /// Recomputed on every read; it is zero whenever IsExternalLightingPresent returns false,
        /// whatever the other fields hold.
        /// </summary>
        internal double EnergyUsageExternalLighting
        {
            get
            {
                double energyUsageExternalLighting = 0;

                if (_unregulatedEnergyUse.IsExternalLightingPresent())
                {
                    // For example, 10 lights at 50 W for 4000 hours give 10 × 50 × 4000 / 1000 =
                    // 2000 a year, and Calculate then stores 2000 / 12 ≈ 166.7 per month.
                    energyUsageExternalLighting = _unregulatedEnergyUse.NumberOfLights * _unregulatedEnergyUse.PowerPerLight * _unregulatedEnergyUse.AnnualOperatingHours / NumberOfWattInKiloWatt;
                }
                return energyUsageExternalLighting;
            }
        }
    }
}

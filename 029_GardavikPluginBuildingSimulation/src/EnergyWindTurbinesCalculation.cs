/*
 * Takes the yearly yield of the wind electricity generation and spreads it evenly over twelve
 * months as a monthly electricity value in the shared results. CO2, cost and primary energy for
 * electricity are then derived from that value, as for the consumer categories. The yield is
 * stored with the same sign it has, with no negation here.
 */
using Gardavik.Plugin.BuildingSimulation.Model;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// Performs the Wind Turbines Energy calculation on the building
    /// </summary>
    public class EnergyWindTurbinesCalculation : EnergyCalculationBase
    {
        /// <summary>
        /// Divisor that turns the yearly yield into an equal monthly share.
        /// </summary>
        private const int NumberOfMonths = 12;

        private readonly ElectricityGeneration _electricityGeneration;
        private readonly MonthlyBuildingResults _results;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="electricityGeneration">electricity generation</param>
        /// <param name="setup">building simulation setup settings</param>
        /// <param name="results">Monthly building results</param>
        public EnergyWindTurbinesCalculation(ElectricityGeneration electricityGeneration, BuildingSimulationSetup setup, MonthlyBuildingResults results) : base(setup)
        {
            _electricityGeneration = electricityGeneration;
            _results = results;
        }

        /// <summary>
        /// Performs the calculation
        /// </summary>
        public void Calculate()
        {
            // For example, a yearly yield of 3600 becomes 3600 / 12 = 300 per month.
            _results.EnergyUsageWindTurbinesElectricity = EnergyUsageWindTurbines/NumberOfMonths;
            _results.Co2EmissionsWindTurbinesElectricity = CalculateCo2Emission(_results.EnergyUsageWindTurbinesElectricity, FuelType.Electricity);
            _results.EnergyCostsWindTurbinesElectricity = CalculateEnergyCosts(_results.EnergyUsageWindTurbinesElectricity, FuelType.Electricity);
            _results.PrimaryEnergyWindTurbinesElectricity = CalculatePrimaryEnergy(_results.EnergyUsageWindTurbinesElectricity, FuelType.Electricity);
        }

        internal double EnergyUsageWindTurbines
        {
            get
            {
                // Read straight from the generation input on each access, with nothing cached.
                return _electricityGeneration.YearlyYield;
            }
        }
    }
}

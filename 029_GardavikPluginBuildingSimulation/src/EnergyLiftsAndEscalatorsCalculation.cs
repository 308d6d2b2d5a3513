/*
 * Works out the yearly electricity for lifts and escalators, splits it into twelve equal monthly
 * parts and stores it in the shared results. It then derives CO2, cost and primary energy for
 * electricity. Lifts and escalators are each counted only when present, so the usage is zero when
 * there are neither.
 */
using Gardavik.Plugin.BuildingSimulation.Model;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// Performs the Lift and Escalators Energy calculation on the building
    /// </summary>
    public class EnergyLiftsAndEscalatorsCalculation : EnergyCalculationBase
    {
        /// <summary>
        /// Used to get the daily standby hours as 24 minus the lift's operating time.
        /// </summary>
        private const double HoursInDay = 24;
        private readonly UnregulatedEnergyUse _unregulatedEnergyUse;
        private readonly MonthlyBuildingResults _results;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="unregulatedEnergyUse">unregulated energy use</param>
        /// <param name="setup">building simulation setup settings</param>
        /// <param name="results">Monthly building results</param>
        public EnergyLiftsAndEscalatorsCalculation(UnregulatedEnergyUse unregulatedEnergyUse, BuildingSimulationSetup setup, MonthlyBuildingResults results) : base(setup)
        {
            _unregulatedEnergyUse = unregulatedEnergyUse;
            _results = results;
        }

        /// <summary>
        /// Performs the calculation
        /// </summary>
        public void Calculate()
        {
            // Equal monthly share of the yearly figure; CO2, cost and primary energy below read
            // this stored value.
            _results.EnergyUsageLiftsAndEscalatorsElectricity = EnergyUsageLiftsAndEscalators/12;
            _results.Co2EmissionsLiftsAndEscalatorsElectricity = CalculateCo2Emission(_results.EnergyUsageLiftsAndEscalatorsElectricity, FuelType.Electricity);
            _results.EnergyCostsLiftsAndEscalatorsElectricity = CalculateEnergyCosts(_results.EnergyUsageLiftsAndEscalatorsElectricity, FuelType.Electricity);
            _results.PrimaryEnergyLiftsAndEscalatorsElectricity = CalculatePrimaryEnergy(_results.EnergyUsageLiftsAndEscalatorsElectricity, FuelType.Electricity);
        }

        internal double EnergyUsageLiftsAndEscalators
        {
            get
            {
                // Starts at zero so the escalator term can be added even when there are no lifts.
                var energyUse = 0d;

                if (_unregulatedEnergyUse.IsLiftsPresent())
                {
                    var operatingTimeLift = _unregulatedEnergyUse.GetOperatingTimeLift();
                    // Standby energy is multiplied by the idle hours. Travel energy is multiplied
                    // by nominal speed, operating hours, KiloWattHourToMegaJoule and nominal load.
                    // The sum is scaled by operating time per year and number of lifts, then
                    // divided by DensityOfWater. For example, 8 operating hours leave 24 − 8 = 16
                    // standby hours.
                    energyUse = (_unregulatedEnergyUse.GetEnergyUseLiftStandby() * (HoursInDay - operatingTimeLift) + _unregulatedEnergyUse.GetEnergyUseLiftTravel() * _unregulatedEnergyUse.NominalSpeed * operatingTimeLift * KiloWattHourToMegaJoule * _unregulatedEnergyUse.NominalLoad) * _unregulatedEnergyUse.OperatingTimePerYear * _unregulatedEnergyUse.NumberOfLifts / DensityOfWater;
                }
                if (_unregulatedEnergyUse.IsEscalatorsPresent())
                {
                    // Adds the escalators as count times annual energy use per escalator, on top
                    // of any lift energy.
                    energyUse += _unregulatedEnergyUse.NumberOfEscalators* _unregulatedEnergyUse.AnnualEnergyUse;
                }

                return energyUse;
            }
        }
    }
}

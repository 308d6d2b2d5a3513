using Gardavik.Plugin.BuildingSimulation.Model;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// Performs the Equipment Energy calculation on the building
    /// </summary>
    public class EnergyEquipmentCalculation : EnergyCalculationBase
    {
        private readonly MonthlyBuildingInformation _information;
        private readonly MonthlyBuildingResults _results;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="information">Monthly building information</param>
        /// <param name="setup">building simulation setup settings</param>
        /// <param name="results">Monthly building results</param>
        public EnergyEquipmentCalculation(MonthlyBuildingInformation information, BuildingSimulationSetup setup, MonthlyBuildingResults results) : base(setup)
        {
            _information = information;
            _results = results;
        }

        /// <summary>
        /// Performs the calculation
        /// </summary>
        public void Calculate()
        {
            // Equipment electricity use is taken directly from the equipment internal heat gain of
            // this month, so all electricity drawn by equipment is assumed to turn into heat
            // indoors.
            _results.EnergyUsageEquipmentElectricity = _information.InternalHeatGainEquipment;
            // The CO2, cost and primary energy figures are all derived from the usage set above,
            // so that usage must be assigned first.
            _results.Co2EmissionsEquipmentElectricity = CalculateCo2Emission(_results.EnergyUsageEquipmentElectricity, FuelType.Electricity);
            _results.EnergyCostsEquipmentElectricity = CalculateEnergyCosts(_results.EnergyUsageEquipmentElectricity, FuelType.Electricity);
            _results.PrimaryEnergyEquipmentElectricity = CalculatePrimaryEnergy(_results.EnergyUsageEquipmentElectricity, FuelType.Electricity);
        }
    }
}

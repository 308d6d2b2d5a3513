using Gardavik.Plugin.BuildingSimulation.Model;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// Performs the Fans and Pumps Energy calculation on the building
    /// </summary>
    public class EnergyFansAndPumpsCalculation : EnergyCalculationBase
    {
        /// <summary>
        /// Pressure loss in the supply pipes (measured in meters)
        /// </summary>
        private const double LossOfPressureSupplyPipes = 200;

        /// <summary>
        /// Pressure loss in the retour pipes (measured in meters)
        /// </summary>
        private const double LossOfPressureRetourPipes = 400;

        /// <summary>
        /// Efficiency of the circulation pump
        /// </summary>
        private const double CirculationPumpEfficiency = 0.2;

        /// <summary>
        /// Number of MegaSeconds in a year (urgentie)
        /// </summary>
        private const double NumberMegaSecondsInYear = 31.536;

        /// <summary>
        /// The minimum power of the circulation pump (urgentie)
        /// </summary>
        private const double MinimumCirculationPumpPower = 25;

        /// <summary>
        /// Efficiency
        /// </summary>
        private const double Efficiency = 0.8;

        /// <summary>
        /// calculation factor heating and distribution system
        /// </summary>
        private const double MonthHeatingCalculationValue = 1.314;

        /// <summary>
        /// calculation factor cooling and distribution system
        /// </summary>
        private const double MonthCoolingCalculationValue = 0.15; 

        /// <summary>
        /// calculation factor circulation pipe Dhw system
        /// </summary>
        internal const double MonthCirculationPipeDhwCalculationValue = 2.628; // 31.536 / 12

        /// <summary>
        /// Supply temperature distribution (urgentie)
        /// </summary>
        private const double SupplyTemperatureDistribution = 65;

        /// <summary>
        /// Return temperature distribution (urgentie)
        /// </summary>
        private const double ReturnTemperatureDistribution = 60;

        private readonly MonthlyBuildingInformation _information;
        private readonly EnergyGenerators _generators;
        private readonly DomesticHotWater _domesticHotWater;
        private readonly UnregulatedEnergyUse _unregulatedEnergyUse;
        private readonly double _usageArea;
        private readonly MonthlyBuildingResults _results;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="information">Monthly building information</param>
        /// <param name="generators">Energy generators</param>
        /// <param name="domesticHotWater">Domestic hot water</param>
        /// <param name="unregulatedEnergyUse">unregulated energy use</param>
        /// <param name="setup">building simulation setup settings</param>
        /// <param name="usageArea">usage area</param>
        /// <param name="results">Monthly building results</param>
        public EnergyFansAndPumpsCalculation(MonthlyBuildingInformation information, EnergyGenerators generators, DomesticHotWater domesticHotWater,
                                                        UnregulatedEnergyUse unregulatedEnergyUse, BuildingSimulationSetup setup, double usageArea,
                                                        MonthlyBuildingResults results)
            : base(setup)
        {
            _information = information;
            _generators = generators;
            _domesticHotWater = domesticHotWater;
            _unregulatedEnergyUse = unregulatedEnergyUse;
            _usageArea = usageArea;
            _results = results;
        }

        /// <summary>
        /// Performs the calculation
        /// </summary>
        public void Calculate()
        {
            // The CO2, cost and primary energy figures below are derived from this usage, so it
            // must be assigned first.
            _results.EnergyUsageFansAndPumpsElectricity = EnergyUsageFansAndCirculationPumps;
            _results.Co2EmissionsFansAndPumpsElectricity = CalculateCo2Emission(_results.EnergyUsageFansAndPumpsElectricity, FuelType.Electricity);
            _results.EnergyCostsFansAndPumpsElectricity = CalculateEnergyCosts(_results.EnergyUsageFansAndPumpsElectricity, FuelType.Electricity);
            _results.PrimaryEnergyFansAndPumpsElectricity = CalculatePrimaryEnergy(_results.EnergyUsageFansAndPumpsElectricity, FuelType.Electricity);
        }

        /// <summary>
        /// Distribution heat is the share of the gross hot water heat that the distribution loses,
        /// converted to MJ. It builds a new hot water calculation on the same results object on
        /// every read.
        /// </summary>
        internal double DistributionHeat
        {
            get
            {
                const double heatCalculationFactorBufferGenerator = 0.8; // Value is based on the standard value of Gas
                var energyDhwCalculation = new EnergyDhwCalculation(_domesticHotWater, _unregulatedEnergyUse, Setup, _usageArea, _results);
                // The factor of 0.8 is applied to the gross hot water production before the
                // distribution loss is taken.
                double totalHeat = energyDhwCalculation.GrossEnergyUsageDhwProduction * heatCalculationFactorBufferGenerator;
                // With a distribution efficiency of 0.9, one tenth of the total heat counts as
                // distribution loss.
                double distributionHeat = (totalHeat - (totalHeat * _domesticHotWater.GetDistributionEfficiency())) * KiloWattHourToMegaJoule;
                return distributionHeat;
            }
        }

        internal double CirculationPumpPower
        {
            get
            {
                // Half of the circulation length is counted as supply pipe and half as return
                // pipe.
                double lengthSupplyRetourPipe = _domesticHotWater.LengthCirculation / 2;
                // The pressure loss along both pipes is divided by the pump efficiency and scaled
                // by the water flow needed to carry the distribution heat at a 5 K supply and
                // return temperature difference over one year.
                double pumpPower = (lengthSupplyRetourPipe * LossOfPressureSupplyPipes + lengthSupplyRetourPipe * LossOfPressureRetourPipes) / CirculationPumpEfficiency * (DistributionHeat / (1000 * 4187 * (SupplyTemperatureDistribution - ReturnTemperatureDistribution) * NumberMegaSecondsInYear));

                // The computed power is never allowed to fall below the minimum pump power of 25,
                // so short pipes or little heat still give this floor value.
                if (pumpPower < MinimumCirculationPumpPower)
                {
                    return MinimumCirculationPumpPower;
                }
                
                return pumpPower;
            }
        }

        /// <summary>
        /// This is the yearly figure: power times 31.536 megaseconds per year, converted to kWh.
        /// </summary>
        internal double EnergyUsageCirculationPump
        {
            get { return CirculationPumpPower * NumberMegaSecondsInYear / KiloWattHourToMegaJoule; }
        }

        internal double EnergyUsageFansAndCirculationPumps
        {
            get
            {
                // The monthly pump use is power times 2.628, which is one twelfth of the yearly
                // 31.536. Without circulation the pump adds nothing.
                double circulationPumpEnergyUse = _domesticHotWater.IsCirculationPresent() ? CirculationPumpPower * MonthCirculationPipeDhwCalculationValue/KiloWattHourToMegaJoule : 0;

                // Fan dissipation is divided by an efficiency of 0.8, so only part of the fan
                // power is assumed to become dissipated heat. The heating and cooling auxiliary
                // energy is given per unit of area and is scaled by the usage area and by the
                // factor for each system.
                double energyUse = _information.DissipationFans / Efficiency
                                        + _generators.AuxiliaryEnergyHeatingGenerator * _usageArea * MonthHeatingCalculationValue / KiloWattHourToMegaJoule
                                        + _generators.AuxiliaryEnergyCoolingGenerator * _usageArea * MonthCoolingCalculationValue / KiloWattHourToMegaJoule
                                        + circulationPumpEnergyUse;
                return energyUse;
            }
        }
    }
}

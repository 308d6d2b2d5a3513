/*
 * Holds one month of a building's energy figures, split by service (heating, cooling,
 * humidification, dehumidification) and by energy source, plus fan dissipation and internal heat
 * gains from lighting and equipment. BuildingRelatedResults passes one instance per month index to
 * its monthly calculator.
 */
namespace Gardavik.Plugin.BuildingSimulation
{
    public class MonthlyBuildingInformation
    {
        /// <summary>
        /// Every property is a settable double that starts at 0, so a source that is never assigned
        /// reads as zero for that month. Cooling and dehumidification have no oil property, while
        /// heating does.
        /// </summary>
        public double HeatingEnergyGas { get; set; }

        public double HeatingEnergyElectricity { get; set; }

        public double HeatingEnergyBiomass { get; set; }

        public double HeatingEnergyOil { get; set; }

        public double HeatingEnergyExternalHeat { get; set; }

        public double CoolingEnergyGas { get; set; }

        public double CoolingEnergyElectricity { get; set; }

        public double CoolingEnergyBiomass { get; set; }

        public double CoolingEnergyExternalCold { get; set; }

        public double CoolingEnergyExternalHeat { get; set; }

        public double DissipationFans { get; set; }

        public double InternalHeatGainLighting { get; set; }

        public double InternalHeatGainEquipment { get; set; }

        public double HumidificationEnergyElectricity { get; set; }

        public double HumidificationEnergyGas { get; set; }

        public double HumidificationEnergyBiomass { get; set; }

        public double HumidificationEnergyOil { get; set; }

        public double HumidificationEnergyExternalHeat { get; set; }

        public double DehumidificationEnergyElectricity { get; set; }

        public double DehumidificationEnergyGas { get; set; }

        public double DehumidificationEnergyBiomass { get; set; }

        public double DehumidificationEnergyOil { get; set; }

        public double DehumidificationEnergyExternalHeat { get; set; }

        public double DehumidificationEnergyExternalCold { get; set; }
    }
}

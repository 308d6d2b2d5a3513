/*
 * Plain data holder that carries a string Key plus double values in four groups: end-use
 * consumers, energy carriers, simulated carrier values and measured carrier values. It has no
 * logic, so every value comes from whatever code fills it.
 */
namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    public class EnergyConsumersBarItem
    {
        /// <summary>
        /// Not validated; may be null or duplicated across items.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The end uses run from Heating through Catering; an unset double stays at 0.
        /// </summary>
        public double Heating { get; set; }

        public double Cooling { get; set; }

        public double DomesticHotWater { get; set; }

        public double Humidification { get; set; }

        public double Dehumidification { get; set; }

        public double FansPumpsAndControls { get; set; }

        public double Lighting { get; set; }

        public double OfficeEquipment { get; set; }

        public double LiftsAndEscalators { get; set; }

        public double ExternalLighting { get; set; }

        public double Catering { get; set; }


        /// <summary>
        /// This is the carrier group; ElectricityProduction is its own property, so nothing in this
        /// class combines it with Electricity.
        /// </summary>
        public double Gas { get; set; }

        public double Electricity { get; set; }

        public double ElectricityProduction { get; set; }

        public double ExternalHeat { get; set; }

        public double ExternalCold { get; set; }

        public double Biomass { get; set; }

        public double Oil { get; set; }


        /// <summary>
        /// The simulated group has the same seven carriers as the group above, with a Net prefix
        /// only on gas, electricity and electricity production.
        /// </summary>
        public double NetSimulatedGas { get; set; }

        public double NetSimulatedElectricity { get; set; }

        public double NetSimulatedElectricityProduction { get; set; }

        public double SimulatedExternalHeat { get; set; }

        public double SimulatedExternalCold { get; set; }

        public double SimulatedBiomass { get; set; }

        public double SimulatedOil { get; set; }


        /// <summary>
        /// The measured group repeats the simulated group's seven carriers and naming, with
        /// Measured in place of Simulated.
        /// </summary>
        public double NetMeasuredGas { get; set; }

        public double NetMeasuredElectricity { get; set; }

        public double NetMeasuredElectricityProduction { get; set; }

        public double MeasuredExternalHeat { get; set; }

        public double MeasuredExternalCold { get; set; }

        public double MeasuredBiomass { get; set; }

        public double MeasuredOil { get; set; }
    }
}

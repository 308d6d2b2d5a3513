using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Contains data resulting from HeatingCoolingSimulation alongside outdoorTemperature.
    /// </summary>
    public class EnergySupplyResults
    {
        /// <summary>
        /// constructor for all energy results containing outdoor climate
        /// </summary>
        /// <param name="outsideAirTemperature"></param>
        /// <param name="heatSupply"></param>
        /// <param name="coldSupply"></param>
        /// <param name="signedWaste"></param>
        public EnergySupplyResults(AirTemperature outsideAirTemperature, EnergyInWattHour heatSupply, EnergyInWattHour coldSupply, EnergyInWattHour signedWaste)
        {
            // All four values are set only here and never change afterwards, so one instance
            // always describes a single consistent hour.
            OutsideAirTemperature = outsideAirTemperature;
            HeatSupply = heatSupply;
            ColdSupply = coldSupply;
            // The name SignedWaste indicates the value may be negative; it is stored as given,
            // without any sign check.
            SignedWaste = signedWaste;
        }

        /// <summary>
        /// Gets the OutdoorAirTemperature.
        /// </summary>
        public AirTemperature OutsideAirTemperature { get; private set; }

        /// <summary>
        /// Gets the heatSupply.
        /// </summary>
        public EnergyInWattHour HeatSupply { get; private set; }

        /// <summary>
        /// Gets the coldSupply.
        /// </summary>
        public EnergyInWattHour ColdSupply { get; private set; }

        /// <summary>
        /// Gets the signedWaste.
        /// </summary>
        public EnergyInWattHour SignedWaste { get; private set; }
    }
}

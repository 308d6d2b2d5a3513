/*
 * Defines the settable results of a heat loss calculation as quantity types: transmission,
 * ventilation and total loss, loss per square and cubic meter, and heated and total area and
 * volume.
 */
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	public interface IHeatLossResults
	{
		PowerInWatt ReheatFactor { get; set; }
		PowerInWatt HeatLossTransmission { get; set; }
		PowerInWatt HeatLossVentilation { get; set; }
		PowerInWatt HeatLossTotal { get; set; }
		PowerInWattPerMeter2 HeatLossPerSquareMeter { get; set; }
		PowerInWattPerMeter3 HeatLossPerCubicMeter { get; set; }
		Area HeatedArea { get; set; }
		VolumeInMeter3 HeatedVolume { get; set; }
		Area TotalArea { get; set; }
		VolumeInMeter3 TotalVolume { get; set; }
	}
}

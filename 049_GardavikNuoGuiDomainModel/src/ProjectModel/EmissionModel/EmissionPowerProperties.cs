/*
 * Bundles a supply and a return water temperature with an ambient air temperature as one value.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	using QuantityTypeModel;

	public struct EmissionPowerProperties
	{
		public WaterTemperature SupplyTemperature { get; set; }
		public WaterTemperature ReturnTemperature { get; set; }
		public AirTemperature AmbientTemperature { get; set; }
	}
}

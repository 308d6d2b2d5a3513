/*
 * Declares nullable heating and cooling setpoints, day and night, for two emission devices of a
 * room; unlike the power data, no unit member accompanies them.
 */
namespace Gardavik.Elements.PluginHost.SimplifiedInput
{
  public interface IRoomEmissionSetpointData
  {
    double? EmissionDevice1HeatingSetpointDay { get; }
    double? EmissionDevice1HeatingSetpointNight { get; }

    double? EmissionDevice1CoolingSetpointDay { get; }
    double? EmissionDevice1CoolingSetpointNight { get; }

    double? EmissionDevice2HeatingSetpointDay { get; }
    double? EmissionDevice2HeatingSetpointNight { get; }

    double? EmissionDevice2CoolingSetpointDay { get; }
    double? EmissionDevice2CoolingSetpointNight { get; }

  }
}

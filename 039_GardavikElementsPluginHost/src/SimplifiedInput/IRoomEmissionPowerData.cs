/*
 * Exposes read-only heating and cooling powers for two emission devices in a room, each given as
 * day and night values with a separate EmissionPowerUnit per device and mode; all members are
 * nullable, so any of them may be unset.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.Elements.PluginHost.SimplifiedInput
{
  public interface IRoomEmissionPowerData
  {
    double? EmissionDevice1HeatingPowerDay { get; }
    double? EmissionDevice1HeatingPowerNight { get; }
    EmissionPowerUnit? EmissionDevice1HeatingPowerUnit { get; }
    double? EmissionDevice1CoolingPowerDay { get; }
    double? EmissionDevice1CoolingPowerNight { get; }
    EmissionPowerUnit? EmissionDevice1CoolingPowerUnit { get; }

    double? EmissionDevice2HeatingPowerDay { get; }
    double? EmissionDevice2HeatingPowerNight { get; }
    EmissionPowerUnit? EmissionDevice2HeatingPowerUnit { get; }
    double? EmissionDevice2CoolingPowerDay { get; }
    double? EmissionDevice2CoolingPowerNight { get; }
    EmissionPowerUnit? EmissionDevice2CoolingPowerUnit { get; }
  }
}

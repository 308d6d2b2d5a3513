/*
 * Try-style lookups of per-room values for a Variant: user-defined ventilation air flow rates and,
 * per emission device, power in watts or in watts per square metre and a setpoint. Each reports
 * through its bool whether the out value was found.
 */
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    public interface ISimplifiedInputDataContainerFacade
    {
        bool TryGetUserDefinedVentilationHeatLoss(Room room, Variant variant, out AirFlowRateValue airFlowRateValue);
        bool TryGetUserDefinedVentilationBuildingSimulation(Room room, Variant variant, TimeOfDayType timeOfDayType, out AirFlowRateValue airFlowRateValue);

        /// <summary>
        /// deviceIndex selects one of the room's devices and forHeating selects the heating case;
        /// both apply the same way to the next two methods.
        /// </summary>
        bool TryGetEmissionPowerInWatt(Room room, int deviceIndex, bool forHeating, TimeOfDayType timeOfDayType, Variant variant, out PowerInWatt powerInWatt);
        bool TryGetEmissionPowerInWattPerMeter2(Room room, int deviceIndex, bool forHeating, TimeOfDayType timeOfDayType, Variant variant, out PowerInWattPerMeter2 powerInWattPerMeter2);
        bool TryGetEmissionSetpoint(Room room, int deviceIndex, bool forHeating, TimeOfDayType timeOfDayType, Variant variant, out AirTemperature setpoint);
    }
}

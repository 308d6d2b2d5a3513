/*
 * Reads user-entered ventilation flow rates, emission powers and emission setpoints for a room and
 * variant from aspect data attached to that room. Each public method creates a fresh
 * DataContainerFacade with the shared DataDefinitionFilter and asks it for one aspect by
 * definition id. It then casts the result to the expected data interface and converts the chosen
 * values into domain quantities. Missing data, or data of another type, yields false with a zero
 * or null out value. Unsupported device index and time-of-day combinations throw instead.
 */
namespace Gardavik.Elements.PluginHost.SimplifiedInput
{
    using System;

    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

#pragma warning disable SA1649 // File name must match first type name
    public class SimplifiedInputDataContainerFacade : Gardavik.NuoGui.DomainModel.Interfaces.ISimplifiedInputDataContainerFacade
#pragma warning restore SA1649 // File name must match first type name
    {
        /// <summary>
        /// This filter is passed to every DataContainerFacade the class creates and is not read
        /// anywhere else.
        /// </summary>
        private readonly DataDefinitionFilter _dataDefinitionFilter;

        // NOTE: This is necessary, because otherwise circular dependency would be introduced
        private readonly Guid _roomEmissionPowerAspectDefinitionId = new Guid("3C1C2BF6-7B10-46D1-AB19-9C6714CEDF59");

        // see above
        private readonly Guid _roomEmissionSetpointAspectDefinitionId = new Guid("CEDF5198-CE2A-4D2F-A661-DEF1B1F2CADF");

        public SimplifiedInputDataContainerFacade(DataDefinitionFilter dataDefinitionFilter)
        {
            _dataDefinitionFilter = dataDefinitionFilter;
        }

        /// <summary>
        /// Succeeds only when the heat loss aspect exists, has the expected interface, and carries
        /// both a flow rate and a unit. Any gap sets airFlowRateValue to null and returns false.
        /// </summary>
        public virtual bool TryGetUserDefinedVentilationHeatLoss(Room room, Variant variant, out Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel.AirFlowRateValue airFlowRateValue)
        {
            var dataContainerFacade = CreateDataContainerFacade(room);
            var heatLossAspectDefinitionId = new Guid("A99A04BC-FF91-4CE0-A645-F30A1A704D44");

            object data;
            if (!dataContainerFacade.TryGetData(heatLossAspectDefinitionId, variant, out data))
            {
                airFlowRateValue = null;
                return false;
            }

            var heatLossData = data as IRoomVentilationDataHeatLoss;
            if (heatLossData == null)
            {
                airFlowRateValue = null;
                return false;
            }

            if (heatLossData.FlowRate != null && heatLossData.FlowRateUnit != null)
            {
                // The flow value is constructed while the non-responsive mode of
                // ActiveComponentSetting is active. Disposing the scope ends that mode right after
                // construction.
                using (NuoGui.DomainModel.Library.ActiveComponent.ActiveComponentSetting.Instance.BeginNonResponsiveModus())
                {
                    airFlowRateValue = new global::Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel.AirFlowRateValue(
                        heatLossData.FlowRate.Value, heatLossData.FlowRateUnit.Value);
                }
            }
            else
            {
                airFlowRateValue = null;
            }

            // This is true exactly when the branch above built a value, so the return always
            // agrees with whether airFlowRateValue is null.
            return airFlowRateValue != null;
        }

        public virtual bool TryGetUserDefinedVentilationBuildingSimulation(Room room, Variant variant, TimeOfDayType timeOfDayType, out Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel.AirFlowRateValue airFlowRateValue)
        {
            // Unlike the heat loss lookup, this method checks room itself before building the
            // facade.
            if (room == null)
            {
                throw new ArgumentNullException("room");
            }

            var dataContainerFacade = CreateDataContainerFacade(room);
            var buildingSimulationAspectDefinitionId = new Guid("F77AF2C6-415D-4F81-ACE3-D1A6F3B476F9");

            object data;
            if (!dataContainerFacade.TryGetData(buildingSimulationAspectDefinitionId, variant, out data))
            {
                airFlowRateValue = null;
                return false;
            }

            var buildingSimulationData = data as IRoomVentilationDataBuildingSimulation;
            if (buildingSimulationData == null)
            {
                airFlowRateValue = null;
                return false;
            }

            // Once the data is found, the chosen flow rate and the shared FlowRateUnit are used
            // without a null check, so every handled time of day returns true.
            using (NuoGui.DomainModel.Library.ActiveComponent.ActiveComponentSetting.Instance.BeginNonResponsiveModus())
            {
                switch (timeOfDayType)
                {
                    // Day, Night and NightVentilation map to FlowRateDay, FlowRateNight and
                    // FlowRateConditional in that order.
                    case TimeOfDayType.Day:
                        airFlowRateValue = new global::Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel.AirFlowRateValue(
                            buildingSimulationData.FlowRateDay, buildingSimulationData.FlowRateUnit);
                        break;

                    case TimeOfDayType.Night:
                        airFlowRateValue = new global::Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel.AirFlowRateValue(
                            buildingSimulationData.FlowRateNight, buildingSimulationData.FlowRateUnit);
                        break;

                    case TimeOfDayType.NightVentilation:
                        airFlowRateValue = new global::Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel.AirFlowRateValue(
                            buildingSimulationData.FlowRateConditional, buildingSimulationData.FlowRateUnit);
                        break;

                    // Any time of day other than Day, Night or NightVentilation throws instead of
                    // returning false.
                    default:
                        throw new ArgumentOutOfRangeException(nameof(timeOfDayType));
                }
            }

            return true;
        }

        /// <summary>
        /// This is the shared core of the two power methods. It returns the raw number and unit
        /// stored for one device, mode and time of day, without converting units.
        /// </summary>
        internal virtual bool TryGetEmissionPower(
            Room room, int deviceIndex, bool forHeating, TimeOfDayType timeOfDayType, Variant variant, out (double, EmissionPowerUnit) power)
        {
            var dataContainerFacade = CreateDataContainerFacade(room);

            object data;
            if (!dataContainerFacade.TryGetData(this._roomEmissionPowerAspectDefinitionId, variant, out data))
            {
                // A failure here leaves the unit at default(EmissionPowerUnit). A found record
                // with a missing value instead yields the unit Watt from TryProcessPower.
                power = (0d, default(EmissionPowerUnit));
                return false;
            }

            var emissionData = data as IRoomEmissionPowerData;
            if (emissionData == null)
            {
                power = (0d, default(EmissionPowerUnit));
                return false;
            }

            // deviceIndex 0 selects the EmissionDevice1 fields and 1 selects the EmissionDevice2
            // fields, and forHeating picks heating over cooling. For example, (1, false, Night)
            // reads EmissionDevice2CoolingPowerNight with EmissionDevice2CoolingPowerUnit.
            switch ((deviceIndex, forHeating, timeOfDayType))
            {
                case (0, true, TimeOfDayType.Day):
                    return TryProcessPower(
                        () => emissionData.EmissionDevice1HeatingPowerDay, emissionData.EmissionDevice1HeatingPowerUnit, out power);

                case (0, true, TimeOfDayType.Night):
                    return TryProcessPower(
                        () => emissionData.EmissionDevice1HeatingPowerNight, emissionData.EmissionDevice1HeatingPowerUnit, out power);

                case (0, false, TimeOfDayType.Day):
                    return TryProcessPower(
                        () => emissionData.EmissionDevice1CoolingPowerDay, emissionData.EmissionDevice1CoolingPowerUnit, out power);

                case (0, false, TimeOfDayType.Night):
                    return TryProcessPower(
                        () => emissionData.EmissionDevice1CoolingPowerNight, emissionData.EmissionDevice1CoolingPowerUnit, out power);

                case (1, true, TimeOfDayType.Day):
                    return TryProcessPower(
                        () => emissionData.EmissionDevice2HeatingPowerDay, emissionData.EmissionDevice2HeatingPowerUnit, out power);

                case (1, true, TimeOfDayType.Night):
                    return TryProcessPower(
                        () => emissionData.EmissionDevice2HeatingPowerNight, emissionData.EmissionDevice2HeatingPowerUnit, out power);

                case (1, false, TimeOfDayType.Day):
                    return TryProcessPower(
                        () => emissionData.EmissionDevice2CoolingPowerDay, emissionData.EmissionDevice2CoolingPowerUnit, out power);

                case (1, false, TimeOfDayType.Night):
                    return TryProcessPower(
                        () => emissionData.EmissionDevice2CoolingPowerNight, emissionData.EmissionDevice2CoolingPowerUnit, out power);

                // Any other index lands here, and so does TimeOfDayType.NightVentilation with a
                // valid index; the exception names deviceIndex in both cases. It is reached only
                // after the data lookup succeeded, so missing data still returns false first.
                default:
                    throw new ArgumentOutOfRangeException(nameof(deviceIndex));
            }
        }

        /// <summary>
        /// The power is passed as a delegate so that only the field chosen by the switch is read. A
        /// value of 500 with unit Watt gives (500, Watt) and true. A value of 500 with a null unit,
        /// or a null value, gives (0, Watt) and false.
        /// </summary>
        private static bool TryProcessPower(Func<double?> getPower, EmissionPowerUnit? powerUnit, out (double, EmissionPowerUnit) power)
        {
            double? value = getPower();
            bool hasValue = value != null && powerUnit != null;

            power = hasValue ? (value.Value, powerUnit.Value) : (0, EmissionPowerUnit.Watt);
            return hasValue;
        }

        public virtual bool TryGetEmissionPowerInWatt(
            Room room, int deviceIndex, bool forHeating, TimeOfDayType timeOfDayType, Variant variant, out NuoGui.DomainModel.QuantityTypeModel.PowerInWatt powerInWatt)
        {
            var hasPower = this.TryGetEmissionPower(room, deviceIndex, forHeating, timeOfDayType, variant, out var power);
            if (hasPower)
            {
                // Conversion to watts is left to EmissionPower.GetPowerInWatt, which receives the
                // room and variant as well as the stored number and unit.
                powerInWatt = global::Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionPower.GetPowerInWatt(room, power.Item1, power.Item2, variant);
            }
            else
            {
                // Missing data gives 0 watts alongside false. An unsupported index or time still
                // throws from TryGetEmissionPower.
                powerInWatt = 0d;
            }

            return hasPower;
        }

        /// <summary>
        /// Follows the same steps as TryGetEmissionPowerInWatt, but the stored power goes to
        /// EmissionPower.GetPowerInWattPerMeter2 with the room and variant. Without data, the out
        /// value is 0 and the result is false.
        /// </summary>
        public virtual bool TryGetEmissionPowerInWattPerMeter2(
            Room room, int deviceIndex, bool forHeating, TimeOfDayType timeOfDayType, Variant variant, out NuoGui.DomainModel.QuantityTypeModel.PowerInWattPerMeter2 powerInWattPerMeter2)
        {
            bool hasPower = this.TryGetEmissionPower(room, deviceIndex, forHeating, timeOfDayType, variant, out var power);
            if (hasPower)
            {
                powerInWattPerMeter2 = global::Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionPower.GetPowerInWattPerMeter2(room, power.Item1, power.Item2, variant);
            }
            else
            {
                powerInWattPerMeter2 = 0d;
            }

            return hasPower;
        }

        /// <summary>
        /// Mirrors TryGetEmissionPower for the setpoint aspect. The same device, heating or
        /// cooling, and time-of-day switch selects one nullable setpoint, and the same combinations
        /// throw.
        /// </summary>
        public virtual bool TryGetEmissionSetpoint(
            Room room, int deviceIndex, bool forHeating, TimeOfDayType timeOfDayType, Variant variant, out NuoGui.DomainModel.QuantityTypeModel.AirTemperature setpoint)
        {
            var dataContainerFacade = CreateDataContainerFacade(room);
            
            object data;
            if (!dataContainerFacade.TryGetData(_roomEmissionSetpointAspectDefinitionId, variant, out data))
            {
                setpoint = 0d;
                return false;
            }

            var emissionData = data as IRoomEmissionSetpointData;
            if (emissionData == null)
            {
                setpoint = 0d;
                return false;
            }

            switch ((deviceIndex, forHeating, timeOfDayType))
            {
                case (0, true, TimeOfDayType.Day):
                    return TryProcessSetpoint(() => emissionData.EmissionDevice1HeatingSetpointDay, out setpoint);

                case (0, true, TimeOfDayType.Night):
                    return TryProcessSetpoint(() => emissionData.EmissionDevice1HeatingSetpointNight, out setpoint);

                case (0, false, TimeOfDayType.Day):
                    return TryProcessSetpoint(() => emissionData.EmissionDevice1CoolingSetpointDay, out setpoint);

                case (0, false, TimeOfDayType.Night):
                    return TryProcessSetpoint(() => emissionData.EmissionDevice1CoolingSetpointNight, out setpoint);

                case (1, true, TimeOfDayType.Day):
                    return TryProcessSetpoint(() => emissionData.EmissionDevice2HeatingSetpointDay, out setpoint);

                case (1, true, TimeOfDayType.Night):
                    return TryProcessSetpoint(() => emissionData.EmissionDevice2HeatingSetpointNight, out setpoint);

                case (1, false, TimeOfDayType.Day):
                    return TryProcessSetpoint(() => emissionData.EmissionDevice2CoolingSetpointDay, out setpoint);

                case (1, false, TimeOfDayType.Night):
                    return TryProcessSetpoint(() => emissionData.EmissionDevice2CoolingSetpointNight, out setpoint);

                // As with power, NightVentilation and indices other than 0 or 1 throw here, with
                // deviceIndex as the parameter name.
                default:
                    throw new ArgumentOutOfRangeException(nameof(deviceIndex));
            }
        }

        /// <summary>
        /// A null setpoint becomes 0 and false, and a stored 21.5 becomes 21.5 and true. A stored 0
        /// also returns true, so callers must use the result, not the value, to tell a missing
        /// setpoint from zero.
        /// </summary>
        private static bool TryProcessSetpoint(Func<double?> getSetpoint, out Gardavik.NuoGui.DomainModel.QuantityTypeModel.AirTemperature setpointValue)
        {
            double? setpoint = getSetpoint();
            setpointValue = setpoint.GetValueOrDefault();
            return setpoint != null;
        }

        /// <summary>
        /// Creates a new facade on each call with no caching, so every lookup sees the room's data
        /// as it is at that moment. Because it is internal virtual, this is the single place where
        /// the facade used by all lookups can be replaced.
        /// </summary>
        internal virtual DataContainerFacade CreateDataContainerFacade(Room room)
        {
            return new DataContainerFacade(room, _dataDefinitionFilter);
        }
    }
}

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;
    using Gardavik.Elements.Diagnostics;
    using DomainModel.QuantityTypeModel;
    using Elements.PluginHost;
    using Elements.PluginHost.HostPluginModule;
    using ExternalSystems.CalculationEngines.Shared;
    using Presenters.Library.Annotations;
    using Properties;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
    using Gardavik.Plugin.Framework;

    /// <summary>
    /// Representation of the air flow rate through ventilation in an export file
    /// </summary>
    internal class VentilationExport
    {
        /// <summary>
        /// The number of the next air flow rate ventilation. The order is important. It is required that ventilation system roomNumbers refer to previously defined ventilations.
        /// </summary>
        private static int _number;

        /// <summary>
        /// The room for which the air flow rate through ventilation is defined.
        /// </summary>
        private readonly RoomBase _room;

        /// <summary>
        /// The additional room data for the room.
        /// </summary>
        private readonly NativeRoomData _roomData;

        /// <summary>
        /// The building part for the ventilation (is null if the air flow rate through ventilation stems from the room settings).
        /// </summary>
        private readonly BuildingPartBase _buildingPart;

        /// <summary>
        /// Manages unique numbers to be used as identifiers in the export file
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;

        /// <summary>
        /// Holds reference to the 'building group definition id'
        /// </summary>
        private readonly Guid _buildingGroupDefinitionId;

        private readonly CalculationProcessBase _calculationProcess;

        /// <summary>
        /// Constructor for a ventilation belonging to a building part
        /// </summary>
        public VentilationExport([NotNull] RoomBase room, [CanBeNull] BuildingPartBase buildingPart, [NotNull] UniqueNumbers uniqueNumbers, Guid buildingGroupDefinitionId, CalculationProcessBase calculationProcess)
        {
            _room = room;
            _roomData = room.GetAspectData<NativeRoomData>(calculationProcess);
            _buildingPart = buildingPart;
            _uniqueNumbers = uniqueNumbers;
            _buildingGroupDefinitionId = buildingGroupDefinitionId;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Constructor for general user-defined ventilation of a room
        /// </summary>
        public VentilationExport([NotNull] RoomBase room, Guid buildingGroupDefinitionId, CalculationProcessBase calculationProcess)
            : this(room, null, null, buildingGroupDefinitionId, calculationProcess)
        {
            _buildingGroupDefinitionId = buildingGroupDefinitionId;
        }

        /// <summary>
        /// Gets the ventilation input section.
        /// </summary>
        public XElement GetVentilationInputSection()
        {
            XElement ventilation = null;

            if (GetFlowRate(out var flowRate, out var unitFlowRate, out var origin, out var roomNumber, out var temperature))
            {
                ventilation = new XElement("Ventilation");
                // The static counter goes up only when an element is actually written, and it is
                // shared by all instances. Numbers therefore follow write order and keep growing
                // across exports in the same process.
                ventilation.Add(new XElement("Number", ++_number));
                ventilation.Add(new XElement("FlowRate", flowRate));
                ventilation.Add(new XElement("UnitFlowRate", unitFlowRate));
                ventilation.Add(new XElement("Origin", origin));

                // Origin 3 refers to another room and needs RoomNumber. Origin 4 needs a boundary
                // Temperature. Origins 1 and 2 carry no extra data.
                switch (origin)
                {
                    case 3:
                        ventilation.Add(new XElement("RoomNumber", roomNumber));
                        break;
                    case 4:
                        ventilation.Add(new XElement("Temperature", temperature));
                        break;
                }
            }

            // Null means there is no positive flow for this building part, and the caller is
            // expected to leave the element out.
            return ventilation;
        }

        /// <summary>
        /// Returns false only for a building part with no flow or a flow that is not positive. A
        /// room ventilation either returns true or throws.
        /// </summary>
        private bool GetFlowRate(out double flowRate, out int unit, out int origin, out int roomNumber, out double temperature)
        {
            var hasFlowRate = true;
            flowRate = 0.0;
            // The defaults are m³/h (unit 1) and origin 1. They are kept for boundaries toward the
            // outside (Constant, Winter).
            unit = 1;
            roomNumber = 0;
            origin = 1;
            // Temperature stays NaN unless origin 4 is chosen. It is only written for origin 4.
            temperature = double.NaN;

            if (_buildingPart != null)
            {
                var buildingPartData = _buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);

                var flowRateValue = buildingPartData.DetermineNetSupplyFlowRate(_room, CalculationModuleType.HeatLoss, TimeOfDayType.Day);

                // Note: the flow rate for a building part is set as an absolute value in the export (without direction of the flow). The direction of the flow is defined by origin (e.g. outside or another room).

                if (flowRateValue != null)
                {
                    // The vent system supply flow is always > 0. The boundary condition imposes the direction of the flow.
                    var inlet = (AirFlowRateInMeter3PerHour)_roomData.ConvertAirFlowRateToMeter3PerHour(CalculationModuleType.HeatLoss, flowRateValue);

                    // Zero or negative supply counts as no ventilation for this part, so nothing
                    // is exported instead of writing a zero flow.
                    if (inlet <= 0.0)
                    {
                        hasFlowRate = false;
                    }
                    else
                    {
                        flowRate = inlet;

                        // The flow was converted to m³/h just above, so the unit code always
                        // matches it.
                        unit = GetFlowRateUnit(FlowRateUnit.Meter3PerHour);

                        var boundary = buildingPartData.DetermineBoundary(_room);
                        var boundaryConditions = boundary.Item1;
                        var adjacentRoom = boundary.Item2;

                        // Check if the boundary is a room
                        if (adjacentRoom != null)
                        {
                            var adjacentRoomData = adjacentRoom.GetAspectData<NativeRoomData>(_calculationProcess);
                            // Groups are compared by reference. An adjacent room in a different
                            // building group cannot be referenced from this export.
                            if (!ReferenceEquals(_roomData.GetParentGroup(_buildingGroupDefinitionId), adjacentRoomData.GetParentGroup(_buildingGroupDefinitionId)))
                            {
                                throw new DiagnosticException(ErrorKey.RoomsAndBuildingPartsHaveDifferentBuildingGroups, new object[] {_room, _buildingPart}, _buildingPart);
                            }

                            origin = 3;
                            roomNumber = _uniqueNumbers.GetUniqueRoomNumber(adjacentRoom);
                        }
                        else
                        {
                            // Check if the boundary is outside or another boundary category. E.g. a roof, a wall, a window, etc.
                            switch (boundaryConditions.Type)
                            {
                                // Boundary toward outside
                                case BoundaryConditionType.OutsideAir:
                                case BoundaryConditionType.StronglyVentilatedSpace:
                                    break;

                                // Boundary toward another room
                                case BoundaryConditionType.IdenticalRoom:
                                    origin = 3;
                                    // Here the room number is that of the current room, not a
                                    // neighbour, because no adjacent room was found.
                                    roomNumber = _uniqueNumbers.GetUniqueRoomNumber(_room);
                                    break;

                                case BoundaryConditionType.OtherBuilding:
                                    // Air from an adjacent building has no room in this export to
                                    // refer to, so it is reported as a building group mismatch.
                                    throw new DiagnosticException(ErrorKey.RoomsAndBuildingPartsHaveDifferentBuildingGroups, new object[] {_room, _buildingPart}, _buildingPart);

                                    // Boundaries below which are assumed to have two sides: inlet and outlet (input is not supported. The user has to set the vential flows in the emission level of the opposing side).
                                case BoundaryConditionType.CrawlSpace:
                                    throw new DiagnosticException(ErrorKey.FlowRateOnOppositeOfFloor, new object[] {_room, _buildingPart}, _buildingPart);

                                case BoundaryConditionType.UnconditionedSpace:
                                    throw new DiagnosticException(ErrorKey.FlowRateOnOppositeOfBuildingPart, new object[] {_room, _buildingPart}, _buildingPart);

                                case BoundaryConditionType.Ground:
                                case BoundaryConditionType.Water:
                                    throw new DiagnosticException(ErrorKey.FlowRateOnOppositeOfSoilBuildingPart, new object[] {_room, _buildingPart}, _buildingPart);

                                case BoundaryConditionType.UserDefined:
                                    origin = 4;
                                    // Origin 4 takes the daytime winter boundary temperature as
                                    // the temperature of the supplied air.
                                    temperature = boundaryConditions.BoundaryTemperaturesWinter.TemperatureDay;
                                    break;

                                default:
                                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, boundaryConditions.Type));
                            }
                        }
                    }
                }
                else
                {
                    // No ventilation flow
                    hasFlowRate = false;
                }
            }
            else
            {
                // For a room ventilation (except for open ventilation) the balanced flows must have been set. Therefore, one can always export the full ventilation.

                if (!TryGetUserDefinedFlowRate(out flowRate, out unit, out origin))
                {
                    // Without the actual flow rates the room ventilation cannot be exported, so a
                    // diagnostic pointing at the room's ventilation settings is raised.
                    throw new DiagnosticException(ErrorKey.VentilationRateSettingsMissing, new[] {_room}, _roomData.Ventilation);
                }
            }

            return hasFlowRate;
        }

        /// <summary>
        /// Reads the ventilation flow rate of the room and sets all fields of this object in case of success.
        /// </summary>
        private bool TryGetUserDefinedFlowRate(out double flowRate, out int unit, out int origin)
        {
            VentilationBalanceFlows actualFlows;

            if (!_roomData.TryDetermineActualFlowRatesVentilation(CalculationModuleType.HeatLoss, TimeOfDayType.Day, out actualFlows))
            {
                // These zero values are placeholders required for the out parameters. The caller
                // throws when this method returns false.
                flowRate = 0.0;
                unit = 0;
                origin = 0;
                return false;
            }

            var ventilationSystemType = _roomData.Emission.VentilationSystemType;

            switch (ventilationSystemType)
            {
                case VentilationSystemType.A:
                case VentilationSystemType.C:
                    // Natural and exhaust-only systems export the natural supply flow with origin 1.
                    flowRate = actualFlows.SupplyFlowRateNatural;
                    unit = GetFlowRateUnit(FlowRateUnit.Meter3PerHour);
                    origin = 1;
                    break;

                case VentilationSystemType.D:
                case VentilationSystemType.B:
                    // Systems with mechanical supply export the mechanical supply flow with
                    // origin 2.
                    flowRate = actualFlows.SupplyFlowRateMechanical;
                    unit = GetFlowRateUnit(FlowRateUnit.Meter3PerHour);
                    origin = 2;
                    break;

                case VentilationSystemType.X:
                {
                    flowRate = actualFlows.SupplyFlowRateMechanical;
                    unit = GetFlowRateUnit(FlowRateUnit.Meter3PerHour);
                    var decentralHeatRecoveryPresent = _roomData.Emission.HasDecentralHeatRecovery;
                    // A decentral system counts as origin 2 only with heat recovery.
                    // Without it, its mechanical flow is exported as origin 1.
                    origin = decentralHeatRecoveryPresent
                                 ? 2
                                 : 1;
                }
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_UnhandledValueFormat, ventilationSystemType));
            }

            return true;
        }

        /// <summary>
        /// Get the flow rate unit value corresponding to CH Tool.
        /// </summary>
        /// <param name="flowRateUnit">The flow rate unit.</param>
        /// <returns>The flow rate unit value for the export file.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException" />
        public static int GetFlowRateUnit(FlowRateUnit flowRateUnit)
        {
            // Each FlowRateUnit maps to a fixed code in the export file. Any unit not listed
            // throws, so a new enum member must be added here.
            var rateUnit = 1;

            switch (flowRateUnit)
            {
                case FlowRateUnit.Meter3PerSec:
                    rateUnit = 3;
                    break;
                case FlowRateUnit.Meter3PerHour:
                    rateUnit = 1;
                    break;
                case FlowRateUnit.Meter3PerSecPerMeter2Floor:
                    rateUnit = 4;
                    break;
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                    rateUnit = 5;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(flowRateUnit), flowRateUnit, Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
            }

            return rateUnit;
        }
    }
}

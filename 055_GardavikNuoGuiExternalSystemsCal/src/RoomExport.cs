/*
 * Builds the XML Room element for one room of a cooling need export, reading room values from the
 * room's native aspect data for the given calculation process. GetRoomSection is the single entry
 * point. It writes identity, skip and cooling flags, design conditions, floor area and volume, and
 * infiltration and ventilation values. It then hands the room and the schedules element to
 * OrganizationExport and appends one or two area sections per building part through AreaExport.
 * Private helpers turn organisation data and domain enums into the integer codes the file uses.
 */
using System;
using System.Xml.Linq;
using Gardavik.Elements.PluginHost;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using HostBuildingModule = Gardavik.Plugin.HostModules.HostBuildingModule;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using VolumeType = Gardavik.NuoGui.DomainModel.ProjectModel.VolumeType;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    internal class RoomExport
    {
        private readonly CalculationProcessBase _calculationProcess;
        private readonly RoomBase _room;
        /// <summary>
        /// Resolved once in the constructor for the given calculation process; most room values
        /// written to the XML are read from it rather than from _room.
        /// </summary>
        private readonly HostPluginModule.NativeRoomData _roomData;

        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;

        public RoomExport(UniqueNumbers uniqueNumbers, RoomBase room, ModuleBase module, CalculationProcessBase calculationProcess)
        {
            _uniqueNumbers = uniqueNumbers;
            _room = room;
            _roomData = room.GetAspectData<HostPluginModule.NativeRoomData>(calculationProcess);
            _module = module;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// schedulesElement is not added to the returned Room element. It is passed to
        /// OrganizationExport together with the room element, so the caller owns it.
        /// </summary>
        public XElement GetRoomSection(XElement schedulesElement)
        {
            var roomElement = new XElement("Room");
            var number = _uniqueNumbers.GetUniqueRoomNumber(_room);

            roomElement.Add(new XElement("Number", number));
            roomElement.Add(new XElement("SNumber", FormattedWriter.CleanText(_room.RoomNumber)));
            roomElement.Add(new XElement("Description", FormattedWriter.CleanText(_room.Name)));

            var organizationData = this.GetOrganizationData();
            var roomType = organizationData.roomType;
            var buildingFunction = organizationData.buildingFunction;
            // A room that is not calculated-resolved for this module is still exported in full,
            // only flagged with Skip = 1.
            bool skipRoom = !_room.CalculatedResolved(_module);

            roomElement.Add(new XElement("Skip", skipRoom ? 1 : 0));
            // Identical, ZoneNr and SystemNr are written as the constants 1, 0 and 0 for every
            // room.
            roomElement.Add(new XElement("Identical", 1));
            roomElement.Add(new XElement("Type", GetRoomType(roomType)));
            roomElement.Add(new XElement("ZoneNr", 0));
            roomElement.Add(new XElement("SystemNr", 0));

            // Cooling is 1 unless the native data marks the room as an uncooled space for the
            // cooling need module.
            var cooling = !_roomData.IsUncooledSpace(CalculationModuleType.CoolingNeed);
            roomElement.Add(new XElement("Cooling", cooling ? 1 : 0));

            var requirementsData = this.GetRoomRequirementsData();
            var designTemperature = requirementsData.designTemperature;
            var permittedTemperatureRise = requirementsData.permittedTemperatureRise;
            var moistureInside = requirementsData.moistureInside;

            roomElement.Add(new XElement("DesignTemperature", designTemperature));
            roomElement.Add(new XElement("PermittedTemperatureRise", permittedTemperatureRise));
            roomElement.Add(new XElement("MoistureInside", moistureInside));

            // Area and volume both use internal dimensions below the plenum, so the two values
            // describe the same space.
            var floorArea = _roomData.GetFloorArea(AreaType.InternalDimensionsBelowPlenum);
            roomElement.Add(new XElement("FloorArea", floorArea));

            var volume = _roomData.GetVolume(VolumeType.InternalDimensionsBelowPlenum);
            roomElement.Add(new XElement("Volume", volume));

            double infiltrationFlowRate;
            int infiltrationFlowRateUnit;
            GetInfiltrationData(buildingFunction, out infiltrationFlowRate, out infiltrationFlowRateUnit);
            roomElement.Add(new XElement("InfiltrationFlowRate", infiltrationFlowRate));
            roomElement.Add(new XElement("UnitInfiltrationFlowRate", infiltrationFlowRateUnit));

            // Ventilation flow is always written as 0.0, and its unit element reuses the
            // infiltration unit code.
            var ventilationFlowRate = 0.0;

            roomElement.Add(new XElement("VentilationFlowRate", ventilationFlowRate));
            roomElement.Add(new XElement("UnitVentilationFlowRate", infiltrationFlowRateUnit));

            var organizationExport = new OrganizationExport(_uniqueNumbers, _room, _calculationProcess);
            organizationExport.AddOrganizationSections(roomElement, schedulesElement);

            // Null entries in the building part list are skipped. A part without a construction
            // aborts the whole room export with CoolingNeedCalculationException.
            foreach (var buildingPartBase in _room.GetBuildingParts())
            {
                if (buildingPartBase == null)
                {
                    continue;
                }

                AreaExport areaExport;
                var buildingGroupDefinitionId = _module.GetExternalDefinition<HostBuildingModule.BuildingGroupDefinition>().TypeId;
                areaExport = new AreaExport(buildingPartBase, _uniqueNumbers, _room, buildingGroupDefinitionId, _calculationProcess);

                if (buildingPartBase.GetConstruction(_calculationProcess) == null)
                {
                    throw new CoolingNeedCalculationException($"Building part '{buildingPartBase}' does not have a construction");
                }

                XElement areaElement;
                // A window with a frame is split into two area sections, glazing first and then
                // frame; any other part gives one Full section. A null section from AreaExport is
                // left out.
                if (buildingPartBase.GetAspectData<HostPluginModule.NativeBuildingPartData>(_calculationProcess).IsWindowWithFrame)
                {
                    areaElement = areaExport.GetAreaSection(AreaExport.AreaExportType.Glazing);
                    if (areaElement != null)
                    {
                        roomElement.Add(areaElement);
                    }

                    areaElement = areaExport.GetAreaSection(AreaExport.AreaExportType.Frame);
                    if (areaElement != null)
                    {
                        roomElement.Add(areaElement);
                    }
                }
                else
                {
                    areaElement = areaExport.GetAreaSection(AreaExport.AreaExportType.Full);
                    if (areaElement != null)
                    {
                        roomElement.Add(areaElement);
                    }
                }
            }

            return roomElement;
        }

        /// <summary>
        /// Chooses the flow rate and unit code from the room's cooling need infiltration setting.
        /// With NoInfiltration the rate is 0.0 and the unit follows the building function: a
        /// residential room yields the facade unit, which GetFlowRateUnit maps to 10, while
        /// OtherFunction yields the floor unit, code 7. With InfiltrationAmount both come from the
        /// user's value. Any other type throws ArgumentOutOfRangeException.
        /// </summary>
        private void GetInfiltrationData(UsageFunction buildingFunction, out double infiltrationFlowRate, out int infiltrationFlowRateUnit)
        {
            var flowRateCoolingNeed = _roomData.Ventilation.Infiltration.FlowRateCoolingNeed;

            switch (flowRateCoolingNeed.TypeForCoolingNeed)
            {
                case InfiltrationTypeCoolingNeed.NoInfiltration:
                    infiltrationFlowRate = 0.0;
                    infiltrationFlowRateUnit = VentilationExport.GetFlowRateUnit(GetDefaultInfiltrationUnit(buildingFunction));
                    break;
                case InfiltrationTypeCoolingNeed.InfiltrationAmount:
                    var userDefinedFlowRate = flowRateCoolingNeed.FlowRate;
                    infiltrationFlowRate = userDefinedFlowRate.FlowRate;
                    infiltrationFlowRateUnit = VentilationExport.GetFlowRateUnit(userDefinedFlowRate.Unit);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only residential and health care functions get the per-facade-area unit. Every other
        /// function, including the OtherFunction default, falls back to per-floor-area.
        /// </summary>
        private static FlowRateUnit GetDefaultInfiltrationUnit(UsageFunction buildingFunction)
        {
            switch (buildingFunction)
            {
                case UsageFunction.ResidentialFunction:
                case UsageFunction.HealthCareFunction:
                    return FlowRateUnit.DeciMeter3PerSecPerMeter2Facade;
                default:
                    return FlowRateUnit.DeciMeter3PerSecPerMeter2Floor;
            }
        }

        /// <summary>
        /// Reads the summer permitted temperature rise and summer moisture, plus the daytime summer
        /// design temperature for the cooling need module, and returns all three as doubles for the
        /// XML.
        /// </summary>
        private (double designTemperature, double permittedTemperatureRise, double moistureInside) GetRoomRequirementsData()
        {
            var designParameters = _roomData.Requirements.Conditions.OtherDesignParameters;
            var permittedTemperatureRise = designParameters.PermittedTemperatureRiseSummer;
            var moistureSummer = designParameters.MoistureSummer;

            var designTemperature = _roomData.GetDesignTemperature(CalculationModuleType.CoolingNeed, SeasonType.Summer, TimeOfDayType.Day);

            return (designTemperature, (double)permittedTemperatureRise, (double)moistureSummer);
        }

        /// <summary>
        /// When the native data has no organisation object, the room is treated as a LivingRoom
        /// with OtherFunction. GetRoomType maps that to 1, and GetDefaultInfiltrationUnit gives it
        /// the floor unit.
        /// </summary>
        private (RoomType roomType, UsageFunction buildingFunction) GetOrganizationData()
        {
            var roomType = RoomType.LivingRoom;
            var buildingFunction = UsageFunction.OtherFunction;

            var organisationData = _roomData.Organization;
            if (organisationData != null)
            {
                roomType = organisationData.RoomType;
                buildingFunction = organisationData.UsageFunction;
            }

            return (roomType, buildingFunction);
        }

        /// <summary>
        /// Maps room types onto the integer codes written to the Type element. Several types share
        /// a code; for example Kitchen, Bathroom and BuildingServicesRoom all give 2. A room type
        /// not listed throws ArgumentOutOfRangeException, so a new RoomType value needs a case
        /// here.
        /// </summary>
        private static int GetRoomType(RoomType roomType)
        {
            switch (roomType)
            {
                case RoomType.LivingRoom:
                case RoomType.HabitableRoom:
                case RoomType.HabitableSpace:
                case RoomType.HabitableRoomWithCookingFacility:
                case RoomType.HabitableSpaceWithCookingFacility:
                    return 1;
                case RoomType.Kitchen:
                case RoomType.Bathroom:
                case RoomType.BuildingServicesRoom:
                    return 2;
                case RoomType.Sunspace:
                case RoomType.StronglyVentilatedSpace:
                    return 3;
                case RoomType.ToiletCompartment:
                    return 8;
                case RoomType.WasteStorage:
                case RoomType.MeterRoom:
                case RoomType.ParkingOfMotorVehicles:
                    return 11;
                case RoomType.Other:
                    return 12;
                case RoomType.CirculationRoom:
                case RoomType.CirculationRoomInApartmentBuilding:
                case RoomType.Elevator:
                    return 9;
                default:
                    throw new ArgumentOutOfRangeException(nameof(roomType));
            }
        }
    }
}

/*
 * Imports four kinds of schedule from a building-simulation output element, all through schedule
 * importers that share the module and calculation process. Room and AHU operation schedules come
 * from EnvironmentalControlTimeSchedule. Occupation comes from OccupationTimeSchedule as one
 * schedule for the whole project. Room counting-hours come from CountingOverheatingTimeSchedule.
 * Each room or AHU element gets its own importer bound to its target, found through UniqueNumbers
 * or the module's AhuGroupDefinition.
 */
using System.Xml.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class ScheduleResultsImport
    {
        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;

        public ScheduleResultsImport(ModuleBase module, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// The four imports run in a fixed order, each reading its own path under the same root
        /// element. An exception in one stops the ones after it.
        /// </summary>
        public void ImportResults(XElement outputOfInputElement)
        {
            ImportRoomOperationSchedules(outputOfInputElement);
            ImportAhuOperationSchedules(outputOfInputElement);
            ImportOccupationSchedules(outputOfInputElement);
            ImportRoomCountingHoursSchedules(outputOfInputElement);
        }

        private void ImportRoomOperationSchedules(XElement outputOfInputElement)
        {
            // The result of GetChildElement is used without a check, so the schedule container is
            // expected to exist. Only its "room" children are imported here.
            var roomElements = outputOfInputElement.GetChildElement("./BuildingOperation/Building/EnvironmentalControlTimeSchedule").GetChildElements("room");

            foreach (var roomElement in roomElements)
            {
                ImportRoomOperationSchedule(roomElement);
            }
        }

        /// <summary>
        /// A new importer is built for each room, so that room's week days land on that room and
        /// nowhere else.
        /// </summary>
        private void ImportRoomOperationSchedule(XElement roomElement)
        {
            var room = GetRoom(roomElement);

            var roomScheduleImport = new RoomScheduleImport(_module, _calculationProcess, room);

            roomScheduleImport.ImportSchedule<WeekDayRoomOperationData>(
                roomElement,
                "./EnvironmentalControl");
        }

        /// <summary>
        /// The room is found by the integer "roomunr" attribute through the shared UniqueNumbers
        /// lookup.
        /// </summary>
        private RoomBase GetRoom(XElement roomElement)
        {
            var roomId = roomElement.GetInt("@roomunr");

            return _uniqueNumbers.GetRoom(roomId);
        }

        private void ImportAhuOperationSchedules(XElement outputOfInputElement)
        {
            // This reads the same container as the room operation schedules, but takes its "ahu"
            // children.
            var ahuElements = outputOfInputElement.GetChildElement("./BuildingOperation/Building/EnvironmentalControlTimeSchedule").GetChildElements("ahu");

            foreach (var ahuElement in ahuElements)
            {
                ImportAhuOperationSchedule(ahuElement);
            }
        }

        private void ImportAhuOperationSchedule(XElement ahuElement)
        {
            var ahuGroup = GetAhu(ahuElement);

            var roomScheduleImport = new AhuScheduleImport(_module, _calculationProcess, ahuGroup);

            roomScheduleImport.ImportSchedule<WeekDayAhuOperationData>(
                ahuElement,
                "./EnvironmentalControl");
        }

        /// <summary>
        /// The AHU is found by its integer "id" attribute. GetOrCreateAhuGroup is called instead of
        /// a plain lookup, so a group can be created during import when none exists yet.
        /// </summary>
        private GroupBase GetAhu(XElement ahuElement)
        {
            var ahuId = ahuElement.GetInt("@id");

            return _module.GetExternalDefinition<AhuGroupDefinition>()
                .GetOrCreateAhuGroup(_module, ahuId, _uniqueNumbers);
        }

        private void ImportOccupationSchedules(XElement outputOfInputElement)
        {
            // The element found here is passed straight to ImportSchedule, so its own "weekday"
            // children are the days. The project importer takes no per-element target.
            var scheduleElement = outputOfInputElement.GetChildElement("./BuildingOperation/Building/OccupationTimeSchedule");

            var scheduleImport = new ProjectScheduleImport(_module, _calculationProcess);

            scheduleImport.ImportSchedule<WeekDayOccupationData>(
                scheduleElement,
                "./Occupation");
        }

        private void ImportRoomCountingHoursSchedules(XElement outputOfInputElement)
        {
            // This comes from the ThermalComfort section, not BuildingOperation. Its room elements
            // use the same "roomunr" lookup as the operation schedules.
            var roomElements = outputOfInputElement.GetChildElement("./ThermalComfort/Building/CountingOverheatingTimeSchedule").GetChildElements("room");

            foreach (var roomElement in roomElements)
            {
                ImportRoomCountingHoursSchedule(roomElement);
            }
        }

        private void ImportRoomCountingHoursSchedule(XElement roomElement)
        {
            var room = GetRoom(roomElement);

            var roomScheduleImport = new RoomScheduleImport(_module, _calculationProcess, room);

            // Hourly values are read from the "CountingOverheating" child instead of
            // "EnvironmentalControl".
            roomScheduleImport.ImportSchedule<WeekDayRoomCountingHoursData>(
                roomElement,
                "./CountingOverheating");
        }
    }
}

/*
 * Reads local supply results per room. For each room child of the LocalSupplyDevices element, it
 * fetches the shared RoomData through the coordinating importer. It then sets the emission control
 * type, the central AHU description and whether any devices exist. Finally it passes the room and
 * control type on to a fresh LocalSupplyResultsImport.
 */
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class SupplyResultsImport
    {
        private readonly RoomsInputResultsImport _roomsInputResultsImport;
        private readonly ModuleBase _module;
        private readonly CalculationProcessBase _calculationProcess;

        public SupplyResultsImport(
            RoomsInputResultsImport roomsInputResultsImport,
            ModuleBase module,
            CalculationProcessBase calculationProcess)
        {
            _roomsInputResultsImport = roomsInputResultsImport;
            _module = module;
            _calculationProcess = calculationProcess;
        }

        public void ImportResults(XElement outputOfInputElement)
        {
            XElement localSupplyDevicesElement = outputOfInputElement.
                GetChildElement("./HeatInjection_ExtractionBySystem/Building/Supply/LocalSupplyDevices");

            // Rooms are processed in document order, and each one goes through the shared room
            // cache.
            foreach (XElement roomElement in localSupplyDevicesElement.GetChildElements("room"))
            {
                ImportRoomSupply(roomElement);
            }
        }

        private void ImportRoomSupply(XElement roomElement)
        {
            (RoomBase room, RoomData data) = _roomsInputResultsImport.GetRoomData(roomElement);
            // HasEmissionDevices is true only for a positive count: 0 gives false and 2 gives
            // true.
            int number = roomElement.GetInt("./NumberOfLocalSupplyDevices");
            // The RoomControl text is converted by GetEmissionControlType; the same value is
            // stored and also handed to the local supply import.
            EmissionControlType controlType = roomElement.GetValue<EmissionControlType>("./RoomControl", GetEmissionControlType);

            data.EmissionControlType = controlType;
            data.CentralEmission = roomElement.GetString("./CentralAHU/Description");
            data.HasEmissionDevices = number > 0;

            this.ImportLocalSupply(roomElement, room, controlType);
        }

        private static EmissionControlType GetEmissionControlType(string value)
        {
            // int.Parse throws a FormatException on non-numeric text. Codes 3 to 5 map to classes
            // A, B and C for Alpha, and codes 6 to 8 map to the same classes for Beta; for
            // example, "7" gives class B for Beta.
            int val = int.Parse(value);
            switch (val)
            {
                case 1:
                    return EmissionControlType.AirTemperature;
                case 2:
                    return EmissionControlType.ComfortTemperature;
                case 3:
                    return EmissionControlType.AdaptiveTemperatureLimitsClassAForAlpha;
                case 4:
                    return EmissionControlType.AdaptiveTemperatureLimitsClassBForAlpha;
                case 5:
                    return EmissionControlType.AdaptiveTemperatureLimitsClassCForAlpha;
                case 6:
                    return EmissionControlType.AdaptiveTemperatureLimitsClassAForBeta;
                case 7:
                    return EmissionControlType.AdaptiveTemperatureLimitsClassBForBeta;
                case 8:
                    return EmissionControlType.AdaptiveTemperatureLimitsClassCForBeta;
                default:
                    // Any other code, such as 0 or 9, throws, with the number in the message.
                    throw new System.InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, val));
            }
        }

        private void ImportLocalSupply(XElement roomElement, RoomBase room, EmissionControlType controlType)
        {
            // A new importer is created for each room, so it carries no state between rooms.
            LocalSupplyResultsImport localSupplyResultsImport = new LocalSupplyResultsImport(
                _module,
                _calculationProcess);
            localSupplyResultsImport.ImportResults(roomElement, room, controlType);
        }
    }
}

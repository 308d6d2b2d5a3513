/*
 * Fills the air flow results from the AirFlow/Building/SimpleModel section in five passes:
 * infiltration, openable windows by occupation mode, mechanical ventilation by control mode,
 * mechanical unbalance, and interzonal flows. The first three write into per-room RoomData
 * obtained from the coordinating importer. The last two write into RoomPairData, which this
 * instance caches by room number and next room number and attaches to a group from
 * RoomPairGroupDefinition. The unbalance and interzonal passes run only when their IsDeclared flag
 * reads as true. The windows pass skips a mode whose GeneralRestrictions flag reads as true.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class VentilationResultsImport
    {
        private readonly RoomsInputResultsImport _roomsInputResultsImport;
        private readonly ModuleBase _module;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// The key is ordered, so the pairs (2, 5) and (5, 2) get separate data; the unbalance and
        /// interzonal values for the same ordered pair share one object.
        /// </summary>
        private readonly Dictionary<(int roomNr, int nextRoomNr), RoomPairData> _roomPairResults;

        public VentilationResultsImport(
            RoomsInputResultsImport roomsInputResultsImport,
            ModuleBase module,
            CalculationProcessBase calculationProcess)
        {
            _roomsInputResultsImport = roomsInputResultsImport;
            _module = module;
            _calculationProcess = calculationProcess;
            _roomPairResults = new Dictionary<(int, int), RoomPairData>();
        }

        public void ImportResults(XElement outputOfInputElement)
        {
            ImportInfiltrationResults(outputOfInputElement);
            ImportVentilationOpenableWindowsResults(outputOfInputElement);
            ImportMechanicalVentilationResults(outputOfInputElement);
            ImportMechanicalUnbalanceResults(outputOfInputElement);
            // Whichever of the last two passes meets a pair first creates its RoomPairData; the
            // other pass adds its fields to that same object.
            ImportInterzonalFlowsResults(outputOfInputElement);
        }

        private void ImportInfiltrationResults(XElement outputOfInputElement)
        {
            XElement inExFiltrationElement = outputOfInputElement.
                GetChildElement("./AirFlow/Building/SimpleModel/In_And_Exfiltration");

            foreach (XElement roomElement in inExFiltrationElement.GetChildElements("room"))
            {
                ImportRoomInfiltration(roomElement);
            }
        }

        private void ImportRoomInfiltration(XElement roomElement)
        {
            (RoomBase room, RoomData data) = _roomsInputResultsImport.GetRoomData(roomElement);
            // The three rates map to wind speeds by position: VentilationRate1 to 0,
            // VentilationRate2 to 3, and VentilationRate3 to 6.
            data.FlowRateInfiltrationAtWindSpeed0 = roomElement.GetDouble("./VentilationRate1");
            data.FlowRateInfiltrationAtWindSpeed3 = roomElement.GetDouble("./VentilationRate2");
            data.FlowRateInfiltrationAtWindSpeed6 = roomElement.GetDouble("./VentilationRate3");
        }

        private void ImportVentilationOpenableWindowsResults(XElement outputOfInputElement)
        {
            IEnumerable<XElement> occupationmodeElements = outputOfInputElement.
                GetChildElements("./AirFlow/Building/SimpleModel/NaturalVentilationbyOpeningWindowParts/occupationmode");

            foreach (XElement occupationmodeElement in occupationmodeElements)
            {
                ImportVentilationOpenableWindowsMode(occupationmodeElement);
            }
        }

        private void ImportVentilationOpenableWindowsMode(XElement modeElement)
        {
            // Only nr 1 counts as daytime; any other value is treated as night, so if several
            // non-1 modes are present, the last one processed sets the night fields.
            int number = modeElement.GetInt("@nr");
            switch (number)
            {
                case 1:
                    ImportVentilationOpenableWindowsMode(modeElement, forDaytime: true);
                    break;
                default:
                    ImportVentilationOpenableWindowsMode(modeElement, forDaytime: false);
                    break;
            }
        }

        private void ImportVentilationOpenableWindowsMode(XElement modeElement, bool forDaytime)
        {
            // A restricted mode imports nothing, which leaves that mode's window flow fields on
            // every room as they were.
            bool generalRestrictionEnabled = modeElement.GetBool("./GeneralRestrictions", 1);
            if (generalRestrictionEnabled)
            {
                return;
            }

            foreach (XElement roomElement in modeElement.GetChildElements("room"))
            {
                ImportRoomVentilationOpenableWindows(roomElement, forDaytime);
            }
        }

        private void ImportRoomVentilationOpenableWindows(XElement roomElement, bool forDaytime)
        {
            (RoomBase room, RoomData data) = _roomsInputResultsImport.GetRoomData(roomElement);

            // The position mapping is the same as for infiltration; the caller decides whether the
            // values go to the day or the night fields.
            if (forDaytime)
            {
                data.FlowRateVentilationOpenableWindowsAtWindSpeed0Day = roomElement.GetDouble("./VentilationRate1");
                data.FlowRateVentilationOpenableWindowsAtWindSpeed3Day = roomElement.GetDouble("./VentilationRate2");
                data.FlowRateVentilationOpenableWindowsAtWindSpeed6Day = roomElement.GetDouble("./VentilationRate3");
            }
            else
            {
                data.FlowRateVentilationOpenableWindowsAtWindSpeed0Night = roomElement.GetDouble("./VentilationRate1");
                data.FlowRateVentilationOpenableWindowsAtWindSpeed3Night = roomElement.GetDouble("./VentilationRate2");
                data.FlowRateVentilationOpenableWindowsAtWindSpeed6Night = roomElement.GetDouble("./VentilationRate3");
            }
        }

        private void ImportMechanicalVentilationResults(XElement outputOfInputElement)
        {
            XElement inExFiltrationElement = outputOfInputElement.
                GetChildElement("./AirFlow/Building/SimpleModel/MechanicalVentilation");

            // Each room element listed here goes through the shared room cache, like the
            // infiltration rooms.
            foreach (XElement roomElement in inExFiltrationElement.GetChildElements("room"))
            {
                ImportRoomMechanicalVentilation(roomElement);
            }
        }

        private void ImportRoomMechanicalVentilation(XElement roomElement)
        {
            (RoomBase room, RoomData data) = _roomsInputResultsImport.GetRoomData(roomElement);
            // A room may have several controlmode children; each one fills the day, night or
            // conditional pair of fields chosen by its own nr.
            foreach (XElement controlModeElement in roomElement.GetChildElements("./controlmode"))
            {
                ImportRoomMechanicalVentilationMode(controlModeElement, data);
            }
        }

        private static void ImportRoomMechanicalVentilationMode(XElement modeElement, RoomData data)
        {
            double supply = modeElement.GetDouble("./SupplyAirflow");
            double exhaust = modeElement.GetDouble("./ExhaustAirflow");
            // The nr attribute maps 1 to Day, 2 to Night and 3 to NightVentilation, and the
            // NightVentilation values are stored in the Conditional fields.
            TimeOfDayType timeOfDay = modeElement.GetValue<TimeOfDayType>("@nr", GetTimeOfDayType);
            switch (timeOfDay)
            {
                case TimeOfDayType.Day:
                    data.SupplyFlowRateMechanicalVentilationDay = supply;
                    data.ExhaustFlowRateMechanicalVentilationDay = exhaust;
                    break;
                case TimeOfDayType.Night:
                    data.SupplyFlowRateMechanicalVentilationNight = supply;
                    data.ExhaustFlowRateMechanicalVentilationNight = exhaust;
                    break;
                case TimeOfDayType.NightVentilation:
                    data.SupplyFlowRateMechanicalVentilationConditional = supply;
                    data.ExhaustFlowRateMechanicalVentilationConditional = exhaust;
                    break;
                default:
                    throw new System.InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, timeOfDay));
            }
        }

        private static TimeOfDayType GetTimeOfDayType(string value)
        {
            // Unknown codes throw here, while the attribute is being read, before the switch in
            // the caller runs.
            int val = int.Parse(value);
            switch (val)
            {
                case 1:
                    return TimeOfDayType.Day;
                case 2:
                    return TimeOfDayType.Night;
                case 3:
                    return TimeOfDayType.NightVentilation;
                default:
                    throw new System.InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, val));
            }
        }

        private void ImportMechanicalUnbalanceResults(XElement outputOfInputElement)
        {
            XElement airflowElement = outputOfInputElement.GetChildElement("./AirFlow/Building/SimpleModel/MechanicalUnbalance");
            // When the unbalance is not declared, no pair groups are created and no RoomPairData
            // is attached in this pass.
            bool declared = airflowElement.GetBool("./IsDeclared", 1);
            if (!declared)
            {
                return;
            }

            foreach (XElement roomElement in airflowElement.GetChildElements("room"))
            {
                ImportRoomMechanicalUnbalance(roomElement);
            }
        }

        private void ImportRoomMechanicalUnbalance(XElement roomElement)
        {
            RoomPairData data = GetRoomPairData(roomElement);

            // The three control-mode flows map to day, night and conditional in the same 1, 2, 3
            // order as the mechanical ventilation modes.
            data.FlowRateMechanicalUnbalanceDay = roomElement.GetDouble("./AirflowControlmode1");
            data.FlowRateMechanicalUnbalanceNight = roomElement.GetDouble("./AirflowControlmode2");
            data.FlowRateMechanicalUnbalanceConditional = roomElement.GetDouble("./AirflowControlmode3");
        }

        private RoomPairData GetRoomPairData(XElement roomElement)
        {
            // The pair key comes from the roomnr attribute and the NextRoom child element, not
            // from the roomunr attribute that the per-room cache uses.
            int roomNr = roomElement.GetInt("@roomnr");
            int nextRoomNumber = roomElement.GetInt("NextRoom");
            if (!_roomPairResults.TryGetValue((roomNr, nextRoomNumber), out RoomPairData data))
            {
                // On the first sight of a pair, its group is fetched or created on the module for
                // the two numbers. The names come from that first element, and later elements for
                // the same pair do not change them.
                GroupBase group = _module.
                    GetOrCreateGroupDefinition<RoomPairGroupDefinition>().
                    GetOrCreateGroup(_module, roomNr, nextRoomNumber);

                data = new RoomPairData
                {
                    RoomName = roomElement.GetString("./@roomname"),
                    DestinationRoomName = roomElement.GetString("./NextRoomName"),
                    InterzonalRoomName = roomElement.GetString("./NextRoomName"),
                };
                // The data is attached to the group before any flow field is set; the callers then
                // fill in the cached object.
                group.SetResultData(data, _calculationProcess);
                _roomPairResults[(roomNr, nextRoomNumber)] = data;
            }

            return data;
        }

        private void ImportInterzonalFlowsResults(XElement outputOfInputElement)
        {
            XElement airflowElement = outputOfInputElement.GetChildElement("./AirFlow/Building/SimpleModel/InterzonalAirFlow");
            bool declared = airflowElement.GetBool("./IsDeclared", 1);
            if (!declared)
            {
                return;
            }

            foreach (XElement roomElement in airflowElement.GetChildElements("room"))
            {
                ImportRoomInterzonalFlows(roomElement);
            }
        }

        private void ImportRoomInterzonalFlows(XElement roomElement)
        {
            RoomPairData data = GetRoomPairData(roomElement);

            // Each pair has one interzonal value; a second element for the same pair overwrites
            // it.
            data.FlowRateInterzonal = roomElement.GetDouble("./InterzonalAirflow");
        }
    }
}

/*
 * Walks an XML results element and stores monthly room and air handling unit results as result
 * data on groups of the module. For each year element it gets or creates a year group. It then
 * handles each room under localyear and each ahu under centralyear, getting or creating a month
 * group from the month number, the year and the room or unit, and filling a data object from named
 * child values. After the rooms and units of a year, it passes the same year element and group to
 * MonthsResultsImport. Room and unit numbers in the XML are resolved through the shared
 * UniqueNumbers instance.
 */
using System.Xml.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using static Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.XNodeExtensions;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class YearsResultsImport
    {
        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;

        public YearsResultsImport(
            ModuleBase module,
            UniqueNumbers uniqueNumbers,
            CalculationProcessBase calculationProcess)
        {
            _module = module;
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
        }

        public void ImportResults(XElement outputOfResultsElement)
        {
            // Year elements are imported in document order; an element with no year children
            // imports nothing.
            foreach (var yearElement in outputOfResultsElement.GetChildElements("year"))
            {
                ImportYear(yearElement);
            }
        }

        private void ImportYear(XElement yearElement)
        {
            var yearNumber = yearElement.GetInt("@yearnr");
            // The year group is requested by the yearnr attribute value, and every room, unit and
            // month below is attached to it.
            var yearGroup = _module.GetOrCreateGroupDefinition<YearGroupDefinition>().GetOrCreateGroup(_module, yearNumber);

            // Rooms are imported before units, and both before the months import. The localyear
            // and centralyear paths are relative to this year element.
            foreach (var childElement in yearElement.GetChildElement("./localyear").GetChildElements("room"))
            {
                ImportRoom(childElement, yearGroup);
            }

            foreach (var childElement in yearElement.GetChildElement("./centralyear").GetChildElements("ahu"))
            {
                ImportAhu(childElement, yearGroup);
            }

            // A new MonthsResultsImport is created for each year with the same module, numbers and
            // process, and reads its own part of the same year element.
            var monthsResultsImport = new MonthsResultsImport(_module, _uniqueNumbers, _calculationProcess);
            monthsResultsImport.ImportResults(yearElement, yearGroup);
        }

        private void ImportRoom(XElement roomElement, GroupBase year)
        {
            // The roomunr attribute is the number that UniqueNumbers maps to a host room.
            var roomNumber = roomElement.GetInt("@roomunr");

            var room = _uniqueNumbers.GetRoom(roomNumber);
            foreach (var childElement in roomElement.GetChildElements("month"))
            {
                ImportRoomMonth(childElement, year, room);
            }
        }
        
        private void ImportRoomMonth(XElement monthElement, GroupBase year, RoomBase room)
        {
            var monthNumber = monthElement.GetInt("@monthnr");
            // The month group is requested with the month number, the year group and the room
            // together, so each room's month in each year is addressed separately.
            var monthGroup = _module.GetOrCreateGroupDefinition<RoomMonthGroupDefinition>().GetOrCreateGroup(_module, monthNumber, year, room);
            // Each property is read from the child element of the given name. The XML names differ
            // from the property names, for example TemperatureAmbientAir feeds
            // OutsideAirTemperature, and this initializer holds the whole mapping.
            var result = new RoomMonthData
            {
                SolarRadiationHorizontal = monthElement.GetDouble("SolarRadiationOnHorizontal"),
                OutsideAirTemperature = monthElement.GetDouble("TemperatureAmbientAir"),

                IndoorAirTemperature = monthElement.GetDouble("RoomTemperatureAir"),
                MinimumIndoorAirTemperature = monthElement.GetDouble("RoomAirTemperatureMinimum"),
                MaximumIndoorAirTemperature = monthElement.GetDouble("RoomAirTemperatureMaximum"),
                ComfortTemperature = monthElement.GetDouble("RoomTemperatureComfort"),

                SupplyAirTemperature = monthElement.GetDouble("TemperatureSupplyAir"),
                SupplyAirHeatSupply = monthElement.GetDouble("HeatingSupplyMechanicalVentilationLocal"),
                LocalDevice1HeatSupply = monthElement.GetDouble("HeatingSupplyLocalDevice1"),
                LocalDevice2HeatSupply = monthElement.GetDouble("HeatingSupplyLocalDevice2"),
                SupplyAirColdSupply = monthElement.GetDouble("CoolingSupplyMechanicalVentilationLocal"),
                LocalDevice1ColdSupply = monthElement.GetDouble("CoolingSupplyLocalDevice1"),
                LocalDevice2ColdSupply = monthElement.GetDouble("CoolingSupplyLocalDevice2"),

                SolarGain = monthElement.GetDouble("SolarGainLocal"),
                InternalHeatGain = monthElement.GetDouble("InternalHeatDissipationLocal"),
            };

            // The filled data is attached to the month group for this calculation process.
            monthGroup.SetResultData(result, _calculationProcess);
        }

        private void ImportAhu(XElement ahuElement, GroupBase year)
        {
            // Units are matched by the id attribute rather than a unique-number attribute as rooms
            // are. Their group definition comes from the host module and is given UniqueNumbers
            // when the group is fetched or created.
            var ahuNumber = ahuElement.GetInt("@id");
            var ahu = _module.GetExternalDefinition<HostPluginModule.AhuGroupDefinition>().GetOrCreateAhuGroup(_module, ahuNumber, _uniqueNumbers);
            foreach (var childElement in ahuElement.GetChildElements("month"))
            {
                ImportAhuMonth(childElement, year, ahu);
            }
        }
        /// <summary>
        /// Follows the same steps as ImportRoomMonth, with the unit group in place of the room.
        /// </summary>
        private void ImportAhuMonth(XElement monthElement, GroupBase year, GroupBase ahu)
        {
            var monthNumber = monthElement.GetInt("@monthnr");
            var monthGroup = _module.GetOrCreateGroupDefinition<AhuMonthGroupDefinition>().GetOrCreateGroup(_module, monthNumber, year, ahu);
            // HeatSupplyTotal and ColdSupplyTotal come from the coil values, and the latent
            // cooling parts come from separate elements.
            var result = new AhuMonthData
            {
                OutsideAirTemperature = monthElement.GetDouble("TemperatureAmbientAir"),
                ReturnAirTemperature = monthElement.GetDouble("TemperatureExhaustAir"),
                SupplyAirTemperature = monthElement.GetDouble("TemperatureSupplyAir"),

                HeatSupplyTotal = monthElement.GetDouble("HeatingSupplyHeatingCoil"),
                ColdSupplyTotal = monthElement.GetDouble("CoolingSupplyCoolingCoil"),
                ColdSupplyLatent = monthElement.GetDouble("CoolingSupplyCoolingCoilLatent"),
                FanEnergy = monthElement.GetDouble("DissipationFans"),
                AbsoluteHumidityBeforeAhu = monthElement.GetDouble("HumiditySupplyAirBeforeTreatment"),
                AbsoluteHumidityAfterAhu = monthElement.GetDouble("HumiditySupplyAirAfterTreatment"),
                HumidifierHeatSupplyTotal = monthElement.GetDouble("HeatingSupplyHumidification"),
                DehumidifierHeatSupplyTotal = monthElement.GetDouble("HeatingSupplyDehumidification"),
                DehumidifierColdSupplyTotal = monthElement.GetDouble("CoolingSupplyDehumidification"),
                DehumidifierColdSupplyLatent = monthElement.GetDouble("CoolingSupplyDehumidificationLatent"),
            };

            monthGroup.SetResultData(result, _calculationProcess);
        }
    }
}

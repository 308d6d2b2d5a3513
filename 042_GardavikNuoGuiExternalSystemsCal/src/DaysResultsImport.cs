/*
 * Turns one month's day elements from simulation output XML into hourly result groups for rooms
 * and AHUs. ImportResults iterates the days, and each day gets a day group under the month group.
 * The rooms of the day's localday child are then read hour by hour, followed by the AHUs of its
 * centralday child. Every hour yields a fresh data object that is attached through SetResultData
 * for the calculation process given at construction. Room and AHU numbers in the XML are resolved
 * to model objects through the UniqueNumbers instance passed in.
 */
using System.Xml.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class DaysResultsImport
    {
        private readonly ModuleBase _module;
        /// <summary>
        /// Maps the numbers written in the XML back to rooms and AHUs of the model.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;

        public DaysResultsImport(ModuleBase module, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
        }

        public void ImportResults(XElement monthElement, GroupBase month)
        {
            foreach (var dayElement in monthElement.GetChildElements("day"))
            {
                ImportDay(dayElement, month);
            }
        }

        private void ImportDay(XElement dayElement, GroupBase month)
        {
            // The daynr attribute gives the day within the month; repeating a number under the
            // same month yields the existing day group.
            int dayNr = dayElement.GetInt("@daynr");
            var day = _module.GetOrCreateGroupDefinition<DayGroupDefinition>().GetOrCreateGroup(_module, dayNr, month);
            // Rooms are taken from the localday child and AHUs from the centralday child, and each
            // day's rooms are imported before its AHUs.
            foreach (var roomElement in dayElement.GetChildElement("./localday").GetChildElements("room"))
            {
                ImportRoom(roomElement, day);
            }
            foreach (var ahuElement in dayElement.GetChildElement("./centralday").GetChildElements("ahu"))
            {
                ImportAhu(ahuElement, day);
            }
        }

        private void ImportRoom(XElement roomElement, GroupBase day)
        {
            int roomNr = roomElement.GetInt("@roomunr");
            // The roomunr attribute resolves to a room object rather than a group, and that room
            // becomes part of each hour group's key.
            var room = _uniqueNumbers.GetRoom(roomNr);
            foreach (var hourElement in roomElement.GetChildElements("hour"))
            {
                ImportRoomHour(hourElement, day, room);
            }
        }

        private void ImportRoomHour(XElement hourElement, GroupBase day, RoomBase room)
        {
            int hourNr = hourElement.GetInt("@hournr");
            // Keyed by hour number, day group and room, so the same hournr in different rooms or
            // days gives distinct groups.
            var hour = _module.GetOrCreateGroupDefinition<RoomHourGroupDefinition>().GetOrCreateGroup(_module, hourNr, day, room);
            // Each property is filled from a child element of a different name. For example,
            // RoomTemperatureAir fills IndoorAirTemperature and SolarGainLocal fills SolarGain.
            var resultData = new RoomHourData
            {
                SolarRadiationHorizontal = hourElement.GetDouble("SolarRadiationOnHorizontal"),
                OutsideAirTemperature = hourElement.GetDouble("TemperatureAmbientAir"),
                IndoorAirTemperature = hourElement.GetDouble("RoomTemperatureAir"),
                MinimumIndoorAirTemperature = hourElement.GetDouble("RoomAirTemperatureMinimum"),
                MaximumIndoorAirTemperature = hourElement.GetDouble("RoomAirTemperatureMaximum"),
                ComfortTemperature = hourElement.GetDouble("RoomTemperatureComfort"),
                SupplyAirTemperature = hourElement.GetDouble("TemperatureSupplyAir"),
                SupplyAirHeatSupply = hourElement.GetDouble("HeatingSupplyMechanicalVentilationLocal"),
                LocalDevice1HeatSupply = hourElement.GetDouble("HeatingSupplyLocalDevice1"),
                LocalDevice2HeatSupply = hourElement.GetDouble("HeatingSupplyLocalDevice2"),
                SupplyAirColdSupply = hourElement.GetDouble("CoolingSupplyMechanicalVentilationLocal"),
                LocalDevice1ColdSupply = hourElement.GetDouble("CoolingSupplyLocalDevice1"),
                LocalDevice2ColdSupply = hourElement.GetDouble("CoolingSupplyLocalDevice2"),
                SolarGain = hourElement.GetDouble("SolarGainLocal"),
                InternalHeatGain = hourElement.GetDouble("InternalHeatDissipationLocal")
            };
            // A new data object is attached for this calculation process on every hour element
            // read.
            hour.SetResultData(resultData, _calculationProcess);
        }

        private void ImportAhu(XElement ahuElement, GroupBase day)
        {
            int ahuNr = ahuElement.GetInt("@id");
            // AHU groups come from the host plugin module's group definition rather than this
            // module's own, looked up by the id attribute through UniqueNumbers. They are not
            // nested under the day, so the link to the day is made only in the hour group.
            var ahu = _module.GetExternalDefinition<HostPluginModule.AhuGroupDefinition>().GetOrCreateAhuGroup(_module, ahuNr, _uniqueNumbers);

            foreach (var hourElement in ahuElement.GetChildElements("hour"))
            {
                ImportAhuHour(hourElement, day, ahu);
            }
        }

        private void ImportAhuHour(XElement hourElement, GroupBase day, GroupBase ahu)
        {
            int hourNr = hourElement.GetInt("@hournr");
            // Keyed by hour number, day group and AHU group; this key is where the AHU is tied to
            // the day.
            var hourGroup = _module.GetOrCreateGroupDefinition<AhuHourGroupDefinition>().GetOrCreateGroup(_module, hourNr, day, ahu);
            // Latent cooling is read separately for the cooling coil and for dehumidification,
            // alongside their totals.
            var resultData = new AhuHourData
            {
                OutsideAirTemperature = hourElement.GetDouble("TemperatureAmbientAir"),
                ReturnAirTemperature = hourElement.GetDouble("TemperatureExhaustAir"),
                SupplyAirTemperature = hourElement.GetDouble("TemperatureSupplyAir"),
                HeatSupplyTotal = hourElement.GetDouble("HeatingSupplyHeatingCoil"),
                ColdSupplyTotal = hourElement.GetDouble("CoolingSupplyCoolingCoil"),
                ColdSupplyLatent = hourElement.GetDouble("CoolingSupplyCoolingCoilLatent"),
                FanEnergy = hourElement.GetDouble("DissipationFans"),
                AbsoluteHumidityBeforeAhu = hourElement.GetDouble("HumiditySupplyAirBeforeTreatment"),
                AbsoluteHumidityAfterAhu = hourElement.GetDouble("HumiditySupplyAirAfterTreatment"),
                HumidifierHeatSupplyTotal = hourElement.GetDouble("HeatingSupplyHumidification"),
                DehumidifierHeatSupplyTotal = hourElement.GetDouble("HeatingSupplyDehumidification"),
                DehumidifierColdSupplyTotal = hourElement.GetDouble("CoolingSupplyDehumidification"),
                DehumidifierColdSupplyLatent = hourElement.GetDouble("CoolingSupplyDehumidificationLatent")
            };
            hourGroup.SetResultData(resultData, _calculationProcess);
        }
    }
}

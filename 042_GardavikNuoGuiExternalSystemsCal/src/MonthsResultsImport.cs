/*
 * Imports monthly and daily results for rooms and ahu groups from one year element. ImportResults
 * passes each month element to ImportMonth, which skips empty months and gets or creates the month
 * group under the year. It then imports each room day and each ahu day, and finally hands the
 * month element to DaysResultsImport. Room and ahu day readings become RoomDayData and AhuDayData,
 * set on day groups requested by day number, month and the room or ahu. The module, unique numbers
 * and calculation process from the constructor are shared by all these steps.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System.Xml.Linq;
    using Elements.PluginHost;
    using Elements.PluginHost.HostPluginModule;
    using Shared;
    using Gardavik.Plugin.Framework;

    internal class MonthsResultsImport
    {
        /// <summary>
        /// Set once by the constructor and passed unchanged to the group lookups, to SetResultData
        /// and to each DaysResultsImport.
        /// </summary>
        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;

        public MonthsResultsImport(ModuleBase module, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
        }

        public void ImportResults(XElement yearElement, GroupBase year)
        {
            foreach (var monthElement in yearElement.GetChildElements("month"))
            {
                ImportMonth(monthElement, year);
            }
        }

        private void ImportMonth(XElement monthElement, GroupBase year)
        {
            // A month element without child elements returns here, so no month group is got or
            // created for it and DaysResultsImport is not run.
            if (!monthElement.HasElements)
            {
                return;
            }

            var number = monthElement.GetInt("@monthnr");
            // The month group is requested by the monthnr attribute, with the year group passed in
            // as parent.
            var month = _module.GetOrCreateGroupDefinition<MonthGroupDefinition>().GetOrCreateGroup(_module, number, year);

            foreach (var roomElement in monthElement.GetChildElement("./localmonth").GetChildElements("room"))
            {
                ImportRoom(roomElement, month);
            }

            foreach (var ahuElement in monthElement.GetChildElement("./centralmonth").GetChildElements("ahu"))
            {
                ImportAhu(ahuElement, month);
            }

            // Runs after the room and ahu loops, with a new importer for each month that reads the
            // same month element with the shared module, unique numbers and calculation process.
            var importer = new DaysResultsImport(_module, _uniqueNumbers, _calculationProcess);
            importer.ImportResults(monthElement, month);
        }

        private void ImportRoom(XElement roomElement, GroupBase month)
        {
            var unr = roomElement.GetInt("@roomunr");
            // The roomunr attribute is resolved through the unique numbers to a RoomBase; no room
            // group is created here, unlike the ahu groups below.
            var room = _uniqueNumbers.GetRoom(unr);

            foreach (var dayElement in roomElement.GetChildElements("day"))
            {
                ImportRoomDay(dayElement, month, room);
            }
        }

        private void ImportRoomDay(XElement dayElement, GroupBase month, RoomBase room)
        {
            var number = dayElement.GetInt("@daynr");
            // The room is passed along with the month, so the day group is requested per day
            // number, month and room, and the same daynr under another room is a separate request.
            var day = _module.GetOrCreateGroupDefinition<RoomDayGroupDefinition>().GetOrCreateGroup(_module, number, month, room);

            // Element names differ from the property names: TemperatureAmbientAir fills
            // OutsideAirTemperature and SolarGainLocal fills SolarGain. Every value is read with
            // GetDouble.
            var roomDayData = new RoomDayData
            {
                SolarRadiationHorizontal = dayElement.GetDouble("SolarRadiationOnHorizontal"),
                OutsideAirTemperature = dayElement.GetDouble("TemperatureAmbientAir"),
                IndoorAirTemperature = dayElement.GetDouble("RoomTemperatureAir"),
                MinimumIndoorAirTemperature = dayElement.GetDouble("RoomAirTemperatureMinimum"),
                MaximumIndoorAirTemperature = dayElement.GetDouble("RoomAirTemperatureMaximum"),
                ComfortTemperature = dayElement.GetDouble("RoomTemperatureComfort"),
                SupplyAirTemperature = dayElement.GetDouble("TemperatureSupplyAir"),
                SupplyAirHeatSupply = dayElement.GetDouble("HeatingSupplyMechanicalVentilationLocal"),
                LocalDevice1HeatSupply = dayElement.GetDouble("HeatingSupplyLocalDevice1"),
                LocalDevice2HeatSupply = dayElement.GetDouble("HeatingSupplyLocalDevice2"),
                SupplyAirColdSupply = dayElement.GetDouble("CoolingSupplyMechanicalVentilationLocal"),
                LocalDevice1ColdSupply = dayElement.GetDouble("CoolingSupplyLocalDevice1"),
                LocalDevice2ColdSupply = dayElement.GetDouble("CoolingSupplyLocalDevice2"),
                SolarGain = dayElement.GetDouble("SolarGainLocal"),
                InternalHeatGain = dayElement.GetDouble("InternalHeatDissipationLocal"),
            };

            day.SetResultData(roomDayData, _calculationProcess);
        }

        private void ImportAhu(XElement ahuElement, GroupBase month)
        {
            var unr = ahuElement.GetInt("@id");
            // The ahu definition is fetched with GetExternalDefinition rather than
            // GetOrCreateGroupDefinition. The ahu group is then got or created by its id attribute
            // together with the unique numbers.
            var ahu = _module.GetExternalDefinition<AhuGroupDefinition>().GetOrCreateAhuGroup(_module, unr, _uniqueNumbers);

            foreach (var dayElement in ahuElement.GetChildElements("day"))
            {
                ImportAhuDay(dayElement, month, ahu);
            }
        }

        private void ImportAhuDay(XElement dayElement, GroupBase month, GroupBase ahu)
        {
            var number = dayElement.GetInt("@daynr");
            // The ahu group is passed with the month, so ahu days are requested per day number,
            // month and ahu, apart from room days.
            var day = _module.GetOrCreateGroupDefinition<AhuDayGroupDefinition>().GetOrCreateGroup(_module, number, month, ahu);

            // ReturnAirTemperature comes from TemperatureExhaustAir, and each coil, humidifier and
            // dehumidifier total comes from its own element.
            var ahuData = new AhuDayData
            {
                OutsideAirTemperature = dayElement.GetDouble("TemperatureAmbientAir"),
                ReturnAirTemperature = dayElement.GetDouble("TemperatureExhaustAir"),
                SupplyAirTemperature = dayElement.GetDouble("TemperatureSupplyAir"),
                HeatSupplyTotal = dayElement.GetDouble("HeatingSupplyHeatingCoil"),
                ColdSupplyTotal = dayElement.GetDouble("CoolingSupplyCoolingCoil"),
                ColdSupplyLatent = dayElement.GetDouble("CoolingSupplyCoolingCoilLatent"),
                FanEnergy = dayElement.GetDouble("DissipationFans"),
                AbsoluteHumidityBeforeAhu = dayElement.GetDouble("HumiditySupplyAirBeforeTreatment"),
                AbsoluteHumidityAfterAhu = dayElement.GetDouble("HumiditySupplyAirAfterTreatment"),
                HumidifierHeatSupplyTotal = dayElement.GetDouble("HeatingSupplyHumidification"),
                DehumidifierHeatSupplyTotal = dayElement.GetDouble("HeatingSupplyDehumidification"),
                DehumidifierColdSupplyTotal = dayElement.GetDouble("CoolingSupplyDehumidification"),
                DehumidifierColdSupplyLatent = dayElement.GetDouble("CoolingSupplyDehumidificationLatent"),
            };
            
            day.SetResultData(ahuData, _calculationProcess);
        }
    }
}

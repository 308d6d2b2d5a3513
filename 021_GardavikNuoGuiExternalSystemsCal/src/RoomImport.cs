/*
 * Reads per-room heat-loss results from an XML element and attaches them as result objects to the
 * project's rooms and building parts. Import walks every Room child of Rooms and resolves each
 * room through UniqueNumbers by its Id. ImportRoomResults then fills a HeatLossRoomResults2023 and
 * stores separate required-power, ventilation, reheat and per-area result objects, while
 * ImportBuildingParts hands the room to a BuildingPartImport. Building-part results gather in one
 * dictionary shared by all rooms and are attached to their building parts only after the last room
 * is read. Numeric XML codes become enum values through static switch methods that throw
 * InvalidOperationException for any code they do not list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Single-use importer: the building-part dictionary it holds is filled during Import and
    /// written out at its end, so a new instance is needed for each heat-loss element.
    /// </summary>
    internal class RoomImport
    {
        /// <summary>
        /// Passed with every SetResultData call, so all results written by this importer are stored
        /// against the same calculation process.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Resolves the numeric ids in the XML (room ids, ventilation system ids, room numbers) to
        /// project objects; shared with every BuildingPartImport created here.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;

        /// <summary>
        /// Keyed by building part and filled by the BuildingPartImport instances of all rooms.
        /// Keeping it here, rather than per room, lets entries from several rooms land in one
        /// results object per building part before ProcessBuildingPartResults attaches them.
        /// </summary>
        private readonly Dictionary<BuildingPartBase, BuildingPartResults2023> _buildingPartResults =
            new Dictionary<BuildingPartBase, BuildingPartResults2023>();

        /// <summary>
        /// Takes no action beyond storing its two collaborators; all reading happens in Import.
        /// </summary>
        public RoomImport(CalculationProcessBase calculationProcess, UniqueNumbers uniqueNumbers)
        {
            _calculationProcess = calculationProcess;
            _uniqueNumbers = uniqueNumbers;
        }

        /// <summary>
        /// Expects an element with a Rooms child, since Elements() is called directly on the result
        /// of Element("Rooms"). Children of Rooms with any other name are ignored.
        /// </summary>
        public void Import(XElement heatLossElement)
        {
            // ToArray snapshots the Room elements before any room is imported.
            foreach (var room in heatLossElement.Element("Rooms")
                .Elements().Where(e => e.Name == "Room").ToArray())
            {
                // Rooms are handled one at a time in document order; each adds its building-part
                // results to the shared dictionary.
                ImportRoom(room);
            }

            // Runs only after the loop, so each building part receives its results object once,
            // after every room has had a chance to add to it.
            ProcessBuildingPartResults();
        }

        private void ImportRoom(XElement roomElement)
        {
            // The Id is the XML-side room number that UniqueNumbers maps to the project room.
            var id = roomElement.GetInt("Id");
            RoomBase room = _uniqueNumbers.GetRoom(id);

            // Room-level results are imported before the room's building parts; both use the same
            // room object.
            ImportRoomResults(roomElement, room);
            ImportBuildingParts(roomElement, room);
        }

        private void ImportRoomResults(XElement roomElement, DataContainerBase room)
        {
            // The results object is handed to the room before any of its fields are read; every
            // Import call below that takes results writes into this same instance.
            var results = new HeatLossRoomResults2023();
            room.SetResultData(results, _calculationProcess);

            // True whenever an UnheatedOutsideThermalEnvelope element is present with a readable
            // value, whether that value is true or false, because ImportGeneral returns HasValue
            // rather than the value.
            bool noCalculationAvailable = ImportGeneral(roomElement, results);
            // Totals are read before the early return, so rooms without a calculation still get
            // their Total figures on results.
            var (heatLossTotal, heatLossTotalPerSquareMeter) = ImportTotal(roomElement, results);

            if (noCalculationAvailable)
            {
                return;
            }

            // When a calculation is available, Total/Total must exist: heatLossTotal is null
            // otherwise, and .Value on a null nullable throws InvalidOperationException.
            ImportRequiredPower(roomElement, room, heatLossTotal!.Value);
            // Infiltration and system losses write into the shared room results object. Required
            // power, ventilation, reheat and the per-area KPI each go into their own result object
            // stored on the room.
            ImportInfiltration(roomElement, results);
            ImportVentilation(roomElement, room);
            ImportReheat(roomElement, room);
            ImportSystemLosses(roomElement, results);
            // Needs Total/StatisticalIndicator1, for the same reason as heatLossTotal above.
            SetKpiResults(room, heatLossTotalPerSquareMeter!.Value);
        }

        /// <summary>
        /// Stores the W/m² figure a second time, in its own HeatLossPerAreaResults2023 object.
        /// ImportTotal has already put the same value into
        /// HeatLossRoomResults2023.HeatLossPerSquareMeter. For example, an indicator of 42.5 ends
        /// up in both objects as 42.5 W/m².
        /// </summary>
        private void SetKpiResults(DataContainerBase room, double heatLossPerSquareMeter)
        {
            room.SetResultData(
                new HeatLossPerAreaResults2023
                {
                    HeatLossPerSquareMeter = (PowerInWattPerMeter2)heatLossPerSquareMeter
                },
                _calculationProcess);
        }

        /// <summary>
        /// Reads the room-level descriptors directly under the Room element. Codes go through the
        /// local converters or those of EnvelopeBuildingPartImport. The return value tells
        /// ImportRoomResults whether to stop after the totals.
        /// </summary>
        private bool ImportGeneral(XContainer roomElement, HeatLossRoomResults2023 results)
        {
            results.IssoPublication = roomElement.GetValue("./SubIsso", GetIssoPublication);
            // The same nullable value serves twice: it is stored on results, and its presence
            // drives the return value.
            bool? noCalculationAvailable = roomElement.GetNullableBool("./UnheatedOutsideThermalEnvelope");
            results.IsUnheatedOutsideThermalEnvelope = noCalculationAvailable;
            results.UsageFunction = roomElement.GetNullableValue("./FunctionBuilding", GetUsageFunction);
            results.DetailedUsageFunction = roomElement.GetNullableValue("./FunctionRoom", GetDetailedUsageFunction);
            results.CorrectionFactor = roomElement.GetNullableDouble("./CorrectionFactor");
            results.UsageArea = roomElement.GetNullableDouble("./NetAreaNEN2580");
            results.NetVolumeNen2580 = roomElement.GetNullableDouble("./NetVolumeNEN2580");
            results.RoomType = roomElement.GetValue("./Type", GetRoomType);
            // The pattern match keeps a missing temperature as null and wraps a present one, e.g.
            // 20.0, as an AirTemperature.
            results.DesignTemperature = roomElement.GetNullableDouble("./Temperature") is { } dt
                ? (AirTemperature?)dt
                : null;
            results.PersonalInfluenceTemperatureRise = roomElement.GetNullableDouble("./DegreesPersonalInfluenceTemperature");
            results.AirTemperature = roomElement.GetNullableDouble("./AirTemperature");
            results.AirCirculationReductionFactor = roomElement.GetNullableDouble("./ReductionCirculation");

            // The id is resolved through UniqueNumbers to the air handling unit's display text; a
            // missing id gives null.
            results.VentilationSystem = GetVentilationSystemName(roomElement.GetNullableInt("./VentilationSystemId"));
            results.VentilationSystemType = roomElement.GetNullableValue(
                "./TypeVentilationSystem", GetVentilationSystemType);

            // The heating system codes use the converters defined for building parts, so the room
            // and its building parts map the same codes to the same values.
            results.HeatingSystemType = roomElement.GetNullableValue(
                "./HeatingSystem", EnvelopeBuildingPartImport.GetHeatingSystemType);

            results.HeatingSystemTypeIsso57 = roomElement.GetNullableValue(
                "./HeatingSystemISSO57", EnvelopeBuildingPartImport.GetHeatingSystemTypeIsso57);

            results.IsOutsideThermalEnvelope = roomElement.GetNullableBool("./OutsideThermalEnvelope");
            // Presence, not value, is what is reported; see ImportRoomResults.
            return noCalculationAvailable.HasValue;
        }

        /// <summary>
        /// Maps the numeric room type code to a coarser RoomType, with several codes folding
        /// together. For example, "2" and "3" both give HabitableRoom, and "13", "15", "16" and
        /// "19" give Other. Codes that are not listed, such as 0, 9, 10 or 12, throw
        /// InvalidOperationException, and non-numeric text makes int.Parse throw FormatException.
        /// </summary>
        private static RoomType GetRoomType(string value)
        {
            int roomType = int.Parse(value);
            switch (roomType)
            {
                case 1:
                    return RoomType.LivingRoom;
                case 2:
                    return RoomType.HabitableRoom;
                case 3:
                    return RoomType.HabitableRoom;
                case 4:
                    return RoomType.HabitableSpace;
                case 6:
                    return RoomType.HabitableSpace;
                case 11:
                    return RoomType.HabitableSpace;
                case 8:
                    return RoomType.HabitableSpace;
                case 14:
                    return RoomType.HabitableSpace;
                case 17:
                    return RoomType.HabitableSpace;
                case 18:
                    return RoomType.HabitableSpace;
                case 19:
                    return RoomType.Other;
                case 7:
                    return RoomType.HabitableSpace;
                case 5:
                    return RoomType.HabitableSpace;
                case 13:
                    return RoomType.Other;
                case 16:
                    return RoomType.Other;
                case 15:
                    return RoomType.Other;
                default:
                    throw new InvalidOperationException(
                        string.Format(global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.Exception_UnhandledValueFormat, roomType));
            }
        }

        /// <summary>
        /// Without a Total element, the results fields stay untouched and both returned values are
        /// null. Otherwise each figure is stored as a typed nullable quantity, and the raw Total
        /// and StatisticalIndicator1 doubles are returned for the required-power and KPI steps. For
        /// example, Total 1250 and indicator 42.5 give (1250.0, 42.5).
        /// </summary>
        private static (PowerInWatt?, PowerInWattPerMeter2?) ImportTotal(XContainer roomElement, HeatLossRoomResults2023 results)
        {
            var totalElement = roomElement.Element("Total");
            if (totalElement == null)
            {
                return (null, null);
            }

            // Read as a nullable bool, so an absent flag stays null instead of becoming false.
            results.HasNoDesignPower = totalElement.GetNullableBool("./HasNoPowerCalculated");
            results.HeatLossBasic = totalElement.GetNullableDouble("./Basic") is { } basic ? (PowerInWatt?)basic : null;
            results.HeatLossAdditional = totalElement.GetNullableDouble("./Extra") is { } extra ? (PowerInWatt?)extra : null;
            double? heatLossTotal = totalElement.GetNullableDouble("./Total");
            results.HeatLossTotal = heatLossTotal is { } total ? (PowerInWatt?)total : null;

            // StatisticalIndicator1 is the per-floor-area figure and StatisticalIndicator2 the
            // per-volume figure, judging by the types they are cast to.
            double? heatLossTotalPerSquareMeter = totalElement.GetNullableDouble("./StatisticalIndicator1");
            results.HeatLossPerSquareMeter = heatLossTotalPerSquareMeter is { } totalPerMeter2 ? (PowerInWattPerMeter2?)totalPerMeter2 : null;
            results.HeatLossPerCubicMeter = totalElement.GetNullableDouble("./StatisticalIndicator2") is { } totalPerMeter3 ? (PowerInWattPerMeter3?)totalPerMeter3 : null;
            results.BuildingPartArea = totalElement.GetNullableDouble("./Area") is { } area ? (Area?)area : null;
            results.HeatLossTransmission = totalElement.GetNullableDouble("./Transmission") is { } transmission ? (PowerInWatt?)transmission : null;
            return (heatLossTotal, heatLossTotalPerSquareMeter);
        }

        /// <summary>
        /// Codes 1 to 4 select the publication; any other number throws InvalidOperationException.
        /// </summary>
        private static ResultsIssoPublication GetIssoPublication(string value)
        {
            int issoPublication = int.Parse(value);
            switch (issoPublication)
            {
                case 1:
                    return ResultsIssoPublication.Isso51;
                case 2:
                    return ResultsIssoPublication.Isso53;
                case 3:
                    return ResultsIssoPublication.Isso57;
                case 4:
                    return ResultsIssoPublication.Isso57Industry;
                default:
                    throw new InvalidOperationException(
                        string.Format(global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.Exception_UnhandledValueFormat, issoPublication));
            }
        }

        /// <summary>
        /// Codes 1 to 10, with two pairs sharing a value: 7 and 8 both give SportsFunction, and 5
        /// and 10 both give IndustrialFunction. Code 0 and anything above 10 throw.
        /// </summary>
        private static UsageFunction GetUsageFunction(string value)
        {
            int usageFunction = int.Parse(value);
            switch (usageFunction)
            {
                case 1:
                    return UsageFunction.AssemblyFunction;
                case 2:
                    return UsageFunction.OfficeFunction;
                case 3:
                    return UsageFunction.HealthCareFunction;
                case 4:
                    return UsageFunction.DetentionFunction;
                case 5:
                    return UsageFunction.IndustrialFunction;
                case 6:
                    return UsageFunction.EducationFunction;
                case 7:
                    return UsageFunction.SportsFunction;
                case 8:
                    return UsageFunction.SportsFunction;
                case 9:
                    return UsageFunction.RetailFunction;
                case 10:
                    return UsageFunction.IndustrialFunction;
                default:
                    throw new InvalidOperationException(
                        string.Format(global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.Exception_UnhandledValueFormat, usageFunction));
            }
        }

        /// <summary>
        /// Unlike the building-level function codes, these start at 0. Code 8 yields NotApplicable
        /// and 9 or more throws.
        /// </summary>
        private static DetailedUsageFunction GetDetailedUsageFunction(string value)
        {
            int detailedUsageFunction = int.Parse(value);
            switch (detailedUsageFunction)
            {
                case 0:
                    return DetailedUsageFunction.AssemblyFunctionChildCare;
                case 1:
                    return DetailedUsageFunction.AssemblyFunctionWatchingSports;
                case 2:
                    return DetailedUsageFunction.AssemblyFunctionOther;
                case 3:
                    return DetailedUsageFunction.DetentionFunctionAccommodation;
                case 4:
                    return DetailedUsageFunction.DetentionFunctionVisit;
                case 5:
                    return DetailedUsageFunction.DetentionFunctionOther;
                case 6:
                    return DetailedUsageFunction.HealthCareFunctionBedriddenPatients;
                case 7:
                    return DetailedUsageFunction.HealthCareFunctionOther;
                case 8:
                    return DetailedUsageFunction.NotApplicable;
                default:
                    throw new InvalidOperationException(
                        string.Format(global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.Exception_UnhandledValueFormat, detailedUsageFunction));
            }
        }

        /// <summary>
        /// Reads the Total element again, this time with non-nullable GetDouble calls, and stores
        /// the breakdown as a separate RoomRequiredPowerData. Only called when a calculation is
        /// available, with heatLossTotal taken from ImportTotal instead of being read a second
        /// time.
        /// </summary>
        private void ImportRequiredPower(XElement roomElement, DataContainerBase room, double heatLossTotal)
        {
            var requiredPowerData = new RoomRequiredPowerData();
            var totalElement = roomElement.Element("Total");
            requiredPowerData.TransmissionLossToOutside = totalElement.GetDouble("./TransmissionOutside");
            requiredPowerData.TransmissionLossToHeatedSpaces = totalElement.GetDouble("./TransmissionHeated");
            requiredPowerData.TransmissionLossToUnheatedSpaces = totalElement.GetDouble("./TransmissionUnheated");
            requiredPowerData.TransmissionLossToGround = totalElement.GetDouble("./TransmissionSoil");
            requiredPowerData.InfiltrationLoss = totalElement.GetDouble("./Infiltration");
            requiredPowerData.HeatGain = totalElement.GetDouble("./HeatGain");
            requiredPowerData.TransmissionLossToAdjacentBuilding = totalElement.GetDouble("./TransmissionAdjacent");
            requiredPowerData.VentilationLoss = totalElement.GetDouble("./Ventilation");
            requiredPowerData.ReheatFactor = totalElement.GetDouble("./OperatingRestrictions");
            // Takes the value ImportTotal already parsed, so this object and
            // HeatLossRoomResults2023.HeatLossTotal hold the same number.
            requiredPowerData.HeatLossTotal = heatLossTotal;

            // Registered after all fields are set, unlike the room results object.
            room.SetResultData(requiredPowerData, _calculationProcess);
        }

        /// <summary>
        /// Copies the Infiltration section's fields onto the shared room results; each may be
        /// absent and stay null.
        /// </summary>
        private static void ImportInfiltration(XContainer roomElement, HeatLossRoomResults2023 results)
        {
            var infiltrationElement = roomElement.Element("Infiltration");
            results.IsBuiltInRoom = infiltrationElement.GetNullableBool("./IsBuiltinSpace");
            results.InfiltrationRate = infiltrationElement.GetNullableDouble("./InfiltrationRate");
            results.NetVolumeForInfiltration = infiltrationElement.GetNullableDouble("./NetVolumeInfiltration");
            results.VentilationCorrectionFactor = infiltrationElement.GetNullableDouble("./CorrectionFactorVentilation");
            results.InfiltrationFlowRate = infiltrationElement.GetNullableDouble("./VolumeFlow");
        }

        /// <summary>
        /// Builds one VentilationLossRoomResults2023 from the requirement and the flow list, and
        /// stores it on the room only after both parts are filled.
        /// </summary>
        private void ImportVentilation(
            XContainer roomElement,
            DataContainerBase room)
        {
            var results = new VentilationLossRoomResults2023();

            ImportVentilationRequirement(roomElement, results);
            ImportVentilationFlows(roomElement, results);

            room.SetResultData(results, _calculationProcess);
        }

        private static void ImportVentilationRequirement(
            XContainer roomElement,
            VentilationLossRoomResults2023 results)
        {
            // The requirement section is optional; without it, the three requirement fields keep
            // their defaults.
            var ventilationRequirementElement = roomElement.Element("VentilationRequirement");
            if (ventilationRequirementElement == null)
            {
                return;
            }

            // Once the section exists, FlowRate and UnitFlowRate are read with the non-nullable
            // getters; only UnitValue may be missing.
            results.VentilationRequirementRate = ventilationRequirementElement.GetDouble("./FlowRate");
            results.VentilationRequirementRateUnit = ventilationRequirementElement.GetValue(
                "./UnitFlowRate", GetFlowRateUnit);
            results.VentilationRequirementAdditionalValue = ventilationRequirementElement.GetNullableDouble("./UnitValue");
        }

        /// <summary>
        /// Codes 0 to 7 select the flow-rate unit, e.g. 2 gives Meter3PerHour and 6 gives
        /// DeciMeter3PerSecPerPerson. The same mapping serves the requirement and each ventilation
        /// flow, and any other code throws.
        /// </summary>
        private static ResultsFlowRateUnit GetFlowRateUnit(string value)
        {
            int unitFlowRate = int.Parse(value);
            switch (unitFlowRate)
            {
                case 0:
                    return ResultsFlowRateUnit.DeciMeter3PerSec;
                case 1:
                    return ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Floor;
                case 2:
                    return ResultsFlowRateUnit.Meter3PerHour;
                case 3:
                    return ResultsFlowRateUnit.PerHour;
                case 4:
                    return ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2UsageArea;
                case 5:
                    return ResultsFlowRateUnit.Meter3PerSec;
                case 6:
                    return ResultsFlowRateUnit.DeciMeter3PerSecPerPerson;
                case 7:
                    return ResultsFlowRateUnit.Meter3PerSecPerMeter2Floor;
                default:
                    throw new InvalidOperationException(
                        string.Format(global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.Exception_UnhandledValueFormat, unitFlowRate));
            }
        }

        /// <summary>
        /// Each Ventilation child becomes one entry in VentilationLossResults, in document order.
        /// The temperatures and the total are then read from the TotalVentilation element itself,
        /// and Total is read as non-nullable.
        /// </summary>
        private void ImportVentilationFlows(
            XContainer roomElement,
            VentilationLossRoomResults2023 results)
        {
            var totalVentilationElement = roomElement.Element("TotalVentilation");
            foreach (var ventilationElement in totalVentilationElement.Elements("Ventilation"))
            {
                ImportVentilationFlow(ventilationElement, results);
            }

            results.ReturnAirToHeatRecoveryTemperature = totalVentilationElement.GetNullableDouble("./TemperatureReturnAir");
            results.AirTemperatureAfterHeatRecovery = totalVentilationElement.GetNullableDouble("./TemperatureAfterHeatRecovery");
            results.TotalVentilationHeatLoss = totalVentilationElement.GetDouble("./Total");
        }

        /// <summary>
        /// Shared by the room's own ventilation system and the preheater in the system losses. Null
        /// in gives null out; otherwise the result is the AHU object's ToString text.
        /// </summary>
        private string GetVentilationSystemName(int? ahuNumber)
        {
            return ahuNumber.HasValue
                ? _uniqueNumbers.GetAhu(ahuNumber.Value).ToString()
                : null;
        }

        /// <summary>
        /// All five known codes, 1 to 5, map to VentilationSystemType.D. Other values throw
        /// InvalidOperationException. Also used for the preheater type.
        /// </summary>
        internal static VentilationSystemType GetVentilationSystemType(string value)
        {
            int ventilationSystemType = int.Parse(value);
            switch (ventilationSystemType)
            {
                case 1:
                    return VentilationSystemType.D;
                case 2:
                    return VentilationSystemType.D;
                case 3:
                    return VentilationSystemType.D;
                case 4:
                    return VentilationSystemType.D;
                case 5:
                    return VentilationSystemType.D;
                default:
                    throw new InvalidOperationException(
                        string.Format(global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.Exception_UnhandledValueFormat, ventilationSystemType));
            }
        }

        /// <summary>
        /// The entry is appended to the list first and then filled in field by field.
        /// </summary>
        private void ImportVentilationFlow(XElement ventilationElement, VentilationLossRoomResults2023 results)
        {
            var result = new VentilationLossResults2023();
            results.VentilationLossResults.Add(result);

            // Type is read as a boolean and stored as the supplement flag.
            result.IsSupplement = ventilationElement.GetBool("./Type");
            result.VentilationRate = ventilationElement.GetDouble("./FlowRate");
            result.VentilationRateUnit = ventilationElement.GetValue("./UnitFlowRate", GetFlowRateUnit);
            result.VentilationAdditionalValue = ventilationElement.GetNullableDouble("./UnitValue");
            result.VentilationOrigin = ventilationElement.GetValue("./Origin", GetOrigin);
            // A RoomNumber is given only for some flows; when present it is turned into the room's
            // RoomNumber text.
            result.VentilationOriginRoom = GetOriginRoomNumber(ventilationElement.GetNullableInt("./RoomNumber"));
            result.VentilationTemperature = ventilationElement.GetDouble("./Temperature");
            result.VentilationHeatLoss = ventilationElement.GetDouble("./Power");
        }

        /// <summary>
        /// Returns the RoomNumber property of the resolved room, unlike GetRoomWithThermostatName,
        /// which uses the room's ToString.
        /// </summary>
        private string GetOriginRoomNumber(int? roomNumber)
        {
            return roomNumber.HasValue
                ? _uniqueNumbers.GetRoom(roomNumber.Value).RoomNumber
                : null;
        }

        /// <summary>
        /// Codes 0 to 2 give Outside, Installation and Room; anything else throws.
        /// </summary>
        private static ResultsVentilationOrigin GetOrigin(string value)
        {
            int origin = int.Parse(value);
            switch (origin)
            {
                case 0:
                    return ResultsVentilationOrigin.Outside;
                case 1:
                    return ResultsVentilationOrigin.Installation;
                case 2:
                    return ResultsVentilationOrigin.Room;
                default:
                    throw new InvalidOperationException(
                        string.Format(global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.Exception_UnhandledValueFormat, origin));
            }
        }

        /// <summary>
        /// A missing HeatUp element is the only signal for an unheated space. A
        /// ReheatRoomResults2023 is stored in both cases, so every calculated room gets one.
        /// </summary>
        private void ImportReheat(XContainer roomElement, DataContainerBase room)
        {
            var reheatRoomResults = new ReheatRoomResults2023();

            var reheatElement = roomElement.Element("HeatUp");
            bool isUnheatedSpace = reheatElement == null;
            reheatRoomResults.IsUnheatedSpace = isUnheatedSpace;

            if (!isUnheatedSpace)
            {
                ImportReheatHeatedSpace(reheatElement, reheatRoomResults);
            }

            room.SetResultData(reheatRoomResults, _calculationProcess);
        }

        /// <summary>
        /// OperationSchedule is read with the non-nullable GetValue. Only the night-setback mode
        /// reads further detail; a continuous schedule stores just the mode.
        /// </summary>
        private void ImportReheatHeatedSpace(XElement reheatElement, ReheatRoomResults2023 reheatRoomResults)
        {
            var operatingMode = reheatElement.GetValue("./OperationSchedule", GetOperationMode);
            reheatRoomResults.OperationMode = operatingMode;

            if (operatingMode == ReheatOperationMode.NightSetback)
            {
                ImportNonContinuousReheatRoomResults(reheatElement, reheatRoomResults);
            }
        }

        /// <summary>
        /// Schedule 0 means continuous operation and 1 means night setback; any other number
        /// throws.
        /// </summary>
        internal static ReheatOperationMode GetOperationMode(string value)
        {
            int schedule = int.Parse(value);
            switch (schedule)
            {
                case 0:
                    return ReheatOperationMode.Continuous;
                case 1:
                    return ReheatOperationMode.NightSetback;
                default:
                    throw new InvalidOperationException(string.Format(global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.Exception_UnhandledValueFormat, schedule));
            }
        }

        /// <summary>
        /// Reads the night-setback details. Most fields are optional and go through nullable
        /// getters; ControlMode and Total are read as required. Several converters come from
        /// EnvelopeBuildingPartImport and ProjectImport, so these codes map as they do in the
        /// building-part and project sections.
        /// </summary>
        private void ImportNonContinuousReheatRoomResults(
            XElement reheatElement,
            ReheatRoomResults2023 reheatRoomResults)
        {
            reheatRoomResults.ControlMode = reheatElement.GetValue("./ControlMode", GetControlMode);

            reheatRoomResults.NightSetbackTypeResidential = reheatElement.GetNullableValue(
                "./DegreesSetbackResidential", GetNightSetbackTypeResidential);
            reheatRoomResults.ReheatTimeTypeResidential = reheatElement.GetNullableValue(
                "./ReheatTimeResidential", GetReheatTimeTypeResidential);
            reheatRoomResults.ThermalMassTypeReheat = reheatElement.GetNullableValue(
                "IsHeavyBuilding", EnvelopeBuildingPartImport.GetThermalMassTypeReheat);

            reheatRoomResults.CoolingType = reheatElement.GetNullableValue(
                "MethodCoolingDown", ProjectImport.GetCoolingType);
            reheatRoomResults.ReheatTimeTypeNonResidentialFree = reheatElement.GetNullableValue(
                "./ReheatTimeFreeUtility", ProjectImport.GetReheatTimeTypeNonResidentialFree);
            reheatRoomResults.NightSetbackTypeNonResidentialFree = reheatElement.GetNullableValue(
                "./HoursSetbackFreeUtility", ProjectImport.GetNightSetbackTypeNonResidentialFree);
            reheatRoomResults.ReheatTimeTypeNonResidentialLimited = reheatElement.GetNullableValue(
                "./ReheatTimeLimitedUtility", ProjectImport.GetReheatTimeTypeResidential);
            reheatRoomResults.NightSetbackTypeNonResidentialLimited = reheatElement.GetNullableValue(
                "./DegreesSetbackLimitedUtility", ProjectImport.GetNightSetbackTypeNonResidentialLimited);
            reheatRoomResults.AirChangeType = reheatElement.GetNullableValue(
                "./NumberOfAirChanges", ProjectImport.GetAirChangeType);
            reheatRoomResults.AreaReheat = reheatElement.GetNullableDouble("./AreaAccumulate");
            reheatRoomResults.SpecificReheat = reheatElement.GetNullableDouble("./SpecificReheatFactor");
            // Gives either the localized text for this room or another room's name; see
            // GetRoomWithThermostatName.
            reheatRoomResults.RoomWithThermostatName = GetRoomWithThermostatName(reheatElement);
            reheatRoomResults.PercentageReheat = reheatElement.GetNullableDouble("./CalculatedPercentage");
            reheatRoomResults.ReheatPercentage = reheatElement.GetNullableDouble("./OperatingRestriction");
            reheatRoomResults.ReheatReductionNightSetback = reheatElement.GetNullableDouble("./ReductionNightSetback");
            reheatRoomResults.ReheatTotal = reheatElement.GetDouble("./Total");
        }

        /// <summary>
        /// Codes 1 to 3 give PerRoom, Adaptive and RoomThermostat; 0 and anything above 3 throw.
        /// </summary>
        internal static ControlMode GetControlMode(string value)
        {
            int controlMode = int.Parse(value);
            switch (controlMode)
            {
                case 1:
                    return ControlMode.PerRoom;
                case 2:
                    return ControlMode.Adaptive;
                case 3:
                    return ControlMode.RoomThermostat;
                default:
                    throw new InvalidOperationException(
                        string.Format(global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.Exception_UnhandledValueFormat, controlMode));
            }
        }

        /// <summary>
        /// Codes 1 to 5 step the setback in half-kelvin increments, e.g. 1 gives OneKelvin, 3 gives
        /// TwoKelvin and 5 gives ThreeKelvin. Any other code throws.
        /// </summary>
        internal static NightSetbackTypeResidential GetNightSetbackTypeResidential(string value)
        {
            int nightSetback = int.Parse(value);
            switch (nightSetback)
            {
                case 1:
                    return NightSetbackTypeResidential.OneKelvin;
                case 2:
                    return NightSetbackTypeResidential.OneAndAHalfKelvin;
                case 3:
                    return NightSetbackTypeResidential.TwoKelvin;
                case 4:
                    return NightSetbackTypeResidential.TwoAndAHalfKelvin;
                case 5:
                    return NightSetbackTypeResidential.ThreeKelvin;
                default:
                    throw new InvalidOperationException(
                        string.Format(global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.Exception_UnhandledValueFormat, nightSetback));
            }
        }

        /// <summary>
        /// Codes 1 to 5 map to half an hour, one, two, three and four hours. Any other code throws.
        /// </summary>
        internal static ReheatTimeTypeResidential GetReheatTimeTypeResidential(string value)
        {
            int reheatTime = int.Parse(value);
            switch (reheatTime)
            {
                case 1:
                    return ReheatTimeTypeResidential.HalfHour;
                case 2:
                    return ReheatTimeTypeResidential.OneHour;
                case 3:
                    return ReheatTimeTypeResidential.TwoHours;
                case 4:
                    return ReheatTimeTypeResidential.ThreeHours;
                case 5:
                    return ReheatTimeTypeResidential.FourHours;
                default:
                    throw new InvalidOperationException(
                        string.Format(global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources.Exception_UnhandledValueFormat, reheatTime));
            }
        }

        /// <summary>
        /// When RoomWithThermostat is true, the localized ThisRoom resource is returned. A missing
        /// or false flag counts as false through GetValueOrDefault, and the RoomNumber lookup is
        /// used instead. With no RoomNumber either, the result is null.
        /// </summary>
        private string GetRoomWithThermostatName(XElement reheatElement)
        {
            if (reheatElement.GetNullableBool("./RoomWithThermostat").GetValueOrDefault())
            {
                return CalculationEngines.HeatLossCalculation.Properties.Resources.ThisRoom;
            }
            
            var roomNumber = reheatElement.GetNullableInt("./RoomNumber");
            return roomNumber == null
                ? null
                : _uniqueNumbers.GetRoom(roomNumber.Value).ToString();
        }

        /// <summary>
        /// Reads the SystemLosses section through child paths for the Floor, Wall, Ceiling,
        /// Preheater and PipesAirDucts parts. Every value is nullable, so a missing part leaves its
        /// fields null. The result is written into the shared room results.
        /// </summary>
        private void ImportSystemLosses(XContainer roomElement, HeatLossRoomResults2023 results)
        {
            var systemLossesElement = roomElement.Element("SystemLosses");

            results.FloorType = systemLossesElement.GetNullableValue("Floor/TypeOfFloor", EnvelopeBuildingPartImport.GetFloorType);
            results.RcValueFloor = systemLossesElement.GetNullableDouble("Floor/RcValueFloor");
            results.PowerFractionFloor = systemLossesElement.GetNullableDouble("Floor/FractionFloor");
            results.AdditionalFloorHeating = systemLossesElement.GetNullableDouble("Floor/LossesFloor");

            results.RcValueWall = systemLossesElement.GetNullableDouble("Wall/RcValueWall");
            results.PowerFractionWall = systemLossesElement.GetNullableDouble("Wall/FractionWall");
            results.AdditionalWallHeating = systemLossesElement.GetNullableDouble("Wall/LossesWall");

            results.HasLoweredCeiling = systemLossesElement.GetNullableBool("Ceiling/HasLoweredCeiling");
            results.RcValueCeiling = systemLossesElement.GetNullableDouble("Ceiling/RcValueCeiling");
            results.PowerFractionCeiling = systemLossesElement.GetNullableDouble("Ceiling/FractionCeiling");
            results.AdditionalCeilingHeating = systemLossesElement.GetNullableDouble("Ceiling/LossesCeiling");

            // The preheater's ventilation system id is turned into the same AHU display text as
            // the room's own VentilationSystemId.
            results.VentilationSystemPreheating = GetVentilationSystemName(
                systemLossesElement.GetNullableInt("Preheater/IdVentilationsystem"));

            results.VentilationSystemTypePreheating =
                systemLossesElement.GetNullableValue("Preheater/Type", GetVentilationSystemType);

            results.HasHeatingCoilPreheating =
                systemLossesElement.GetNullableBool("Preheater/HeatingCoil");

            results.SupplyAirTemperaturePreheating =
                systemLossesElement.GetNullableDouble("Preheater/Temperature");

            results.HasHeatRecoveryPreheating =
                systemLossesElement.GetNullableBool("Preheater/HeatRecovery");

            results.AirTemperatureAfterHeatRecoveryPreheating =
                systemLossesElement.GetNullableDouble("Preheater/TemperatureAfterHeatRecovery");

            results.AdditionalVentilationAirPreHeating =
                systemLossesElement.GetNullableDouble("Preheater/PowerPreheater");

            results.TransportHeatLoss =
                systemLossesElement.GetNullableDouble("PipesAirDucts/LossesPipesAirDucts");

            // SystemLossesRoom sits directly under SystemLosses, not under one of the sub-parts.
            results.SystemHeatLoss = systemLossesElement.GetNullableDouble("SystemLossesRoom");
        }

        /// <summary>
        /// A new BuildingPartImport is created for each room, but each one gets the same
        /// _buildingPartResults dictionary. This is how results for one building part can gather
        /// across rooms.
        /// </summary>
        private void ImportBuildingParts(XContainer roomElement, RoomBase room)
        {
            var buildingPartImport = new BuildingPartImport(_calculationProcess, _uniqueNumbers, _buildingPartResults);
            buildingPartImport.Import(roomElement, room);
        }

        /// <summary>
        /// Attaches each collected results object to its building part, exactly once per dictionary
        /// key; called from Import after all rooms.
        /// </summary>
        private void ProcessBuildingPartResults()
        {
            foreach (var kvp in _buildingPartResults)
            {
                var buildingPart = kvp.Key;
                var results = kvp.Value;

                buildingPart.SetResultData(results, _calculationProcess);
            }
        }
    }
}

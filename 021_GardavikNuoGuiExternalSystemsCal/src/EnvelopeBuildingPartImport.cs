/*
 * Reads the envelope building parts of a heat-loss calculation result from XML and stores each one
 * as result data on a group beneath the given building group. Import finds the
 * BoilerThermalPower/ShellBuildingParts element and hands each ShellBuildingPart child to
 * ImportEnvelopeBuildingPart. That method gets or creates the part's group and fills an
 * EnvelopeBuildingPartData from the transmission, infiltration, ventilation, operation limitation
 * and system loss sections. It then sets the data on the group with the shared calculation
 * process. Stored codes become domain enums through the static mappers here or in RoomImport and
 * ProjectImport, and air handling unit numbers become names through the shared UniqueNumbers.
 * After the data is set, the parts under the transmission section go to
 * EnvelopeBuildingPartPartImport with the same calculation process and module.
 */
using System;
using System.Xml.Linq;
using System.Xml.XPath;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Holds only the three readonly collaborators passed to the constructor and keeps no per-call
    /// state between imports.
    /// </summary>
    internal class EnvelopeBuildingPartImport
    {
        /// <summary>
        /// Passed to SetResultData for each part and to the child part importer, so a part's data
        /// and its child parts use the same calculation process.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Supplies the envelope building part group definition and is also passed to the child
        /// part importer.
        /// </summary>
        private readonly ModuleBase _module;
        /// <summary>
        /// Used only by GetVentilationSystemName to turn an air handling unit number read from the
        /// XML into the name stored on the data.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;

        public EnvelopeBuildingPartImport(CalculationProcessBase calculationProcess, ModuleBase module, UniqueNumbers uniqueNumbers)
        {
            _calculationProcess = calculationProcess;
            _module = module;
            _uniqueNumbers = uniqueNumbers;
        }

        /// <summary>
        /// Returns without touching the building group when the building element has no
        /// BoilerThermalPower/ShellBuildingParts path. Otherwise it imports each ShellBuildingPart
        /// child in turn under the same building group.
        /// </summary>
        public void Import(XContainer buildingElement, GroupBase buildingGroup)
        {
            XElement shellBuildingPartsElement = buildingElement.XPathSelectElement("BoilerThermalPower/ShellBuildingParts");
            if (shellBuildingPartsElement == null)
            {
                return;
            }

            foreach (XElement shellBuildingPartElement in shellBuildingPartsElement.GetChildElements("ShellBuildingPart"))
            {
                ImportEnvelopeBuildingPart(shellBuildingPartElement, buildingGroup);
            }
        }

        private void ImportEnvelopeBuildingPart(XContainer envelopeBuildingPartElement, GroupBase buildingGroup)
        {
            // The Key value, read as an integer, is the id passed to GetOrCreateGroup along with
            // the parent building group; the group definition itself is first obtained from the
            // module.
            int buildingPartId = envelopeBuildingPartElement.GetInt("Key");
            var group = _module.GetOrCreateGroupDefinition<EnvelopeBuildingPartGroupDefinition>().GetOrCreateGroup(_module, buildingPartId, buildingGroup);

            // Element returns null for a missing child, and the sections read below are
            // dereferenced directly. This code therefore expects TransmissionShell with Totals,
            // InfiltrationShell, VentilationShell, OperationLimitationShell and SystemLossesShell
            // to be present.
            XElement transmissionLossElement = envelopeBuildingPartElement.Element("TransmissionShell");
            XElement transmissionLossTotalsElement = transmissionLossElement.Element("Totals");
            XElement infiltrationLossElement = envelopeBuildingPartElement.Element("InfiltrationShell");
            XElement ventilationLossElement = envelopeBuildingPartElement.Element("VentilationShell");
            XElement ventilationSystemCElement = ventilationLossElement.Element("VentilationSystemC");
            // Only the presence of VentilationSystemC, not any value inside it, decides below
            // which ventilation fields receive the Temperature, FlowRate and Power values.
            bool ventilationSystemCExists = ventilationSystemCElement != null;
            XElement operationLimitationElement = envelopeBuildingPartElement.Element("OperationLimitationShell");
            XElement systemLossElement = envelopeBuildingPartElement.Element("SystemLossesShell");
            
            var epbData = new EnvelopeBuildingPartData();
            epbData.UsageArea = envelopeBuildingPartElement.GetDouble("UsableArea");
            // GetInt yields a non-null int here, so the main ventilation system is always looked
            // up by number. The preheater system read near the end may be absent.
            epbData.VentilationSystem = GetVentilationSystemName(envelopeBuildingPartElement.GetInt("IdVentilationsystem"));
            // Required codes use GetValue and optional ones GetNullableValue, each with a
            // converter that maps the stored code to a domain enum, such as GetHeatingSystemType
            // and GetHeatingSystemTypeIsso57 in this class.
            epbData.VentilationSystemType = envelopeBuildingPartElement.GetValue("Type", RoomImport.GetVentilationSystemType);
            epbData.HeatingSystemType = envelopeBuildingPartElement.GetNullableValue("HeatingSystem", GetHeatingSystemType);
            epbData.HeatingSystemTypeIsso57 = envelopeBuildingPartElement.GetNullableValue("HeatingSystemISSO57", GetHeatingSystemTypeIsso57);
            // Here and in the system loss section, the boolean flags pass trueValue 1, naming 1 as
            // the stored value that means true.
            epbData.HasHealthCareFunction = envelopeBuildingPartElement.GetNullableBool("HasHealthcareFunction", trueValue: 1);
            epbData.DesignTemperature = envelopeBuildingPartElement.GetDouble("DesignTemperature");
            epbData.AirCirculationReductionFactor = envelopeBuildingPartElement.GetNullableDouble("ReductionCirculation");

            // Area and transmission loss come from the Totals child of TransmissionShell, while
            // the air temperature is read from the part element itself.
            epbData.BuildingPartArea = transmissionLossTotalsElement.GetDouble("OutsideArea");
            epbData.HeatLossTransmission = transmissionLossTotalsElement.GetDouble("Transmission");
            epbData.AirTemperature = envelopeBuildingPartElement.GetNullableDouble("AirTemperature");

            epbData.InfiltrationRate = infiltrationLossElement.GetNullableDouble("InfiltrationRate");
            epbData.NetVolumeNen2580 = infiltrationLossElement.GetNullableDouble("NetVolumeNEN2580");
            epbData.VentilationCorrectionFactor = infiltrationLossElement.GetNullableDouble("CorrectionFactorVentilation");
            epbData.InfiltrationFlowRate = infiltrationLossElement.GetDouble("FlowRate");
            epbData.InfiltrationLoss = infiltrationLossElement.GetDouble("Power");

            epbData.HabitableSpaceArea = ventilationLossElement.GetNullableDouble("HabitableSpaceArea");
            epbData.ReturnAirToHeatRecoveryTemperature = ventilationLossElement.GetNullableDouble("TemperatureReturnAir");
            epbData.AirTemperatureAfterHeatRecovery = ventilationLossElement.GetNullableDouble("TemperatureAfterHeatRecovery");

            // With VentilationSystemC present, VentilationShell's own Temperature, FlowRate and
            // Power go to the decentral heat recovery fields, and the nested element's values go
            // to the natural fields. Without it, the same three VentilationShell values fill the
            // plain supply air fields. For example, FlowRate 120 on VentilationShell and 40 on
            // VentilationSystemC set VentilationFlowRateDecentralHeatRecovery to 120 and
            // VentilationFlowRateNatural to 40, and VentilationFlowRate is not assigned.
            if (ventilationSystemCExists)
            {
                epbData.SupplyAirTemperatureDecentralHeatRecovery = ventilationLossElement.GetDouble("Temperature");
                epbData.VentilationFlowRateDecentralHeatRecovery = ventilationLossElement.GetDouble("FlowRate");
                epbData.VentilationLossDecentralHeatRecovery = ventilationLossElement.GetDouble("Power");

                epbData.SupplyAirTemperatureNatural = ventilationSystemCElement.GetDouble("Temperature");
                epbData.VentilationFlowRateNatural = ventilationSystemCElement.GetDouble("FlowRate");
                epbData.VentilationLossNatural = ventilationSystemCElement.GetDouble("Power");
            }
            else
            {
                epbData.SupplyAirTemperature = ventilationLossElement.GetDouble("Temperature");
                epbData.VentilationFlowRate = ventilationLossElement.GetDouble("FlowRate");
                epbData.VentilationLoss = ventilationLossElement.GetDouble("Power");
            }

            // Total is read after the branch, so the attributable ventilation loss is taken from
            // VentilationShell in both cases.
            epbData.AttributableVentilationLoss = ventilationLossElement.GetDouble("Total");

            // In this section only OperationSchedule and Total are read as required values; every
            // other operation limitation setting is read as nullable.
            epbData.OperationMode = operationLimitationElement.GetValue("OperationSchedule", RoomImport.GetOperationMode);
            epbData.ControlMode = operationLimitationElement.GetNullableValue("ControlMode", RoomImport.GetControlMode);
            epbData.NightSetbackTypeResidential = operationLimitationElement.GetNullableValue("DegreesSetbackResidential", RoomImport.GetNightSetbackTypeResidential);
            epbData.ReheatTimeTypeResidential = operationLimitationElement.GetNullableValue("ReheatTimeResidential", RoomImport.GetReheatTimeTypeResidential);
            epbData.ThermalMassTypeReheat = operationLimitationElement.GetNullableValue("IsHeavyBuilding", GetThermalMassTypeReheat);
            epbData.CoolingType = operationLimitationElement.GetNullableValue("MethodCoolingDown", ProjectImport.GetCoolingType);

            // The non-residential reheat, setback and air change codes are mapped with converters
            // from ProjectImport rather than RoomImport.
            epbData.ReheatTimeTypeNonResidentialFree = operationLimitationElement.GetNullableValue("./ReheatTimeFreeUtility", ProjectImport.GetReheatTimeTypeNonResidentialFree);
            epbData.NightSetbackTypeNonResidentialFree = operationLimitationElement.GetNullableValue("./HoursSetbackFreeUtility", ProjectImport.GetNightSetbackTypeNonResidentialFree);
            epbData.ReheatTimeTypeNonResidentialLimited = operationLimitationElement.GetNullableValue("./ReheatTimeLimitedUtility", ProjectImport.GetReheatTimeTypeResidential);
            epbData.NightSetbackTypeNonResidentialLimited = operationLimitationElement.GetNullableValue("./DegreesSetbackLimitedUtility", ProjectImport.GetNightSetbackTypeNonResidentialLimited);
            epbData.AirChangeType = operationLimitationElement.GetNullableValue("./NumberOfAirChanges", ProjectImport.GetAirChangeType);

            epbData.EquivalentAreaInternalMass = operationLimitationElement.GetNullableDouble("EquivalentAreaInternalMass");
            epbData.ReheatPercentage = operationLimitationElement.GetNullableDouble("./OperatingRestriction");
            epbData.ReheatReductionNightSetback = operationLimitationElement.GetNullableDouble("./ReductionNightSetback");
            epbData.ReheatColdSurfaces = operationLimitationElement.GetNullableDouble("ColdSurfaces");
            epbData.SpecificReheat = operationLimitationElement.GetNullableDouble("SpecificReheatFactor");
            epbData.ReheatTotal = operationLimitationElement.GetDouble("Total");

            // The floor, wall and ceiling sections each give an optional Rc value and power
            // fraction, but their extra heating loss is read with GetDouble. GetFloorType maps the
            // kind of floor.
            epbData.FloorType = systemLossElement.GetNullableValue("Floor/TypeOfFloor", GetFloorType);
            epbData.RcValueFloor = systemLossElement.GetNullableDouble("Floor/RcValueFloor");
            epbData.PowerFractionFloor = systemLossElement.GetNullableDouble("Floor/FractionFloor");
            epbData.AdditionalFloorHeating = systemLossElement.GetDouble("Floor/LossesFloor");

            epbData.RcValueWall = systemLossElement.GetNullableDouble("Wall/RcValueWall");
            epbData.PowerFractionWall = systemLossElement.GetNullableDouble("Wall/FractionWall");
            epbData.AdditionalWallHeating = systemLossElement.GetDouble("Wall/LossesWall");

            epbData.HasLoweredCeiling = systemLossElement.GetNullableBool("Ceiling/HasLoweredCeiling", trueValue: 1);
            epbData.RcValueCeiling = systemLossElement.GetNullableDouble("Ceiling/RcValueCeiling");
            epbData.PowerFractionCeiling = systemLossElement.GetNullableDouble("Ceiling/FractionCeiling");
            epbData.AdditionalCeilingHeating = systemLossElement.GetDouble("Ceiling/LossesCeiling");

            // The preheater's air handling unit number is nullable; when it is null,
            // GetVentilationSystemName returns null without calling UniqueNumbers.
            epbData.VentilationSystemPreheating = GetVentilationSystemName(systemLossElement.GetNullableInt("Preheater/IdVentilationsystem"));
            epbData.VentilationSystemTypePreheating = systemLossElement.GetNullableValue("Preheater/Type", RoomImport.GetVentilationSystemType);
            epbData.HasHeatingCoilPreheating = systemLossElement.GetNullableBool("Preheater/HeatingCoil", trueValue: 1);
            epbData.SupplyAirTemperaturePreheating = systemLossElement.GetNullableDouble("Preheater/Temperature");
            epbData.HasHeatRecoveryPreheating = systemLossElement.GetNullableBool("Preheater/HeatRecovery", trueValue: 1);
            epbData.AirTemperatureAfterHeatRecoveryPreheating = systemLossElement.GetNullableDouble("Preheater/TemperatureAfterHeatRecovery");
            epbData.AdditionalVentilationAirPreHeating = systemLossElement.GetDouble("Preheater/PowerPreheater");

            epbData.TransportHeatLoss = systemLossElement.GetDouble("PipesAirDucts/LossesPipesAirDucts");

            // The data is set on the group only after every field is filled, and the child parts
            // are imported afterwards beneath this same group.
            group.SetResultData(epbData, _calculationProcess);

            ImportEnvelopeBuildingPartParts(transmissionLossElement, group);
        }

        /// <summary>
        /// Parses the stored code as an integer and maps 0 to 17 onto the 2023 heating system
        /// types; for example, "12" gives FloorHeatingAbove27. A non-numeric string makes int.Parse
        /// throw. Any integer outside 0 to 17, such as 18 or -1, throws InvalidOperationException
        /// with the value formatted into the unhandled value message.
        /// </summary>
        internal static ResultsHeatingSystemType2023 GetHeatingSystemType(string value)
        {
            int nativeValue = int.Parse(value);
            switch (nativeValue)
            {
                case 0:
                    return ResultsHeatingSystemType2023.None;
                case 1:
                    return ResultsHeatingSystemType2023.LocalHeating;
                case 2:
                    return ResultsHeatingSystemType2023.LocalInfraredHeatingWall;
                case 3:
                    return ResultsHeatingSystemType2023.LocalInfraredHeatingCeiling;
                case 4:
                    return ResultsHeatingSystemType2023.RadiatorHighTemperature;
                case 5:
                    return ResultsHeatingSystemType2023.AirHeating;
                case 6:
                    return ResultsHeatingSystemType2023.RadiatorLowTemperature;
                case 7:
                    return ResultsHeatingSystemType2023.HeatedCeiling;
                case 8:
                    return ResultsHeatingSystemType2023.WallHeating;
                case 9:
                    return ResultsHeatingSystemType2023.SkirtingBoardHeating;
                case 10:
                    return ResultsHeatingSystemType2023.FloorHeatingAndRadiatorHighTemperature;
                case 11:
                    return ResultsHeatingSystemType2023.FloorHeatingAndRadiatorLowTemperature;
                case 12:
                    return ResultsHeatingSystemType2023.FloorHeatingAbove27;
                case 13:
                    return ResultsHeatingSystemType2023.FloorHeatingBelow27;
                case 14:
                    return ResultsHeatingSystemType2023.FloorAndWallHeating;
                case 15:
                    return ResultsHeatingSystemType2023.FanDrivenRadiator;
                case 16:
                    return ResultsHeatingSystemType2023.CentralAirHeating;
                case 17:
                    return ResultsHeatingSystemType2023.ThermalActiveHeating;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, nativeValue));
            }
        }

        /// <summary>
        /// Uses the same parse-then-switch scheme for the ISSO 57 heating types, accepting codes 0
        /// to 8. Code 0 gives None and code 8 gives NotApplicable as separate results, and any
        /// other integer throws InvalidOperationException.
        /// </summary>
        internal static ResultsHeatingSystemTypeIsso57 GetHeatingSystemTypeIsso57(string value)
        {
            int nativeValue = int.Parse(value);
            switch (nativeValue)
            {
                case 0:
                    return ResultsHeatingSystemTypeIsso57.None;
                case 1:
                    return ResultsHeatingSystemTypeIsso57.Radiator;
                case 2:
                    return ResultsHeatingSystemTypeIsso57.RadiantHeatingTube;
                case 3:
                    return ResultsHeatingSystemTypeIsso57.OpenRadiantHeater;
                case 4:
                    return ResultsHeatingSystemTypeIsso57.IndirectlyHeatedRadiantPanel;
                case 5:
                    return ResultsHeatingSystemTypeIsso57.FloorHeating;
                case 6:
                    return ResultsHeatingSystemTypeIsso57.AirHeatingHighTemperature;
                case 7:
                    return ResultsHeatingSystemTypeIsso57.AirHeatingLowTemperature;
                case 8:
                    return ResultsHeatingSystemTypeIsso57.NotApplicable;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, nativeValue));
            }
        }

        /// <summary>
        /// Returns null for a missing number. Otherwise it asks UniqueNumbers for the unit with
        /// that number and returns the string form of what GetAhu yields.
        /// </summary>
        private string GetVentilationSystemName(int? ahuNumber)
        {
            if (ahuNumber == null)
            {
                return null;
            }

            return _uniqueNumbers.GetAhu(ahuNumber.Value).ToString();
        }

        /// <summary>
        /// The IsHeavyBuilding code is treated as a 0/1 code: 0 gives LightMedium and 1 gives
        /// Heavy. Any other integer, such as 2, throws InvalidOperationException.
        /// </summary>
        internal static ThermalMassTypeReheat GetThermalMassTypeReheat(string value)
        {
            int nativeValue = int.Parse(value);
            switch (nativeValue)
            {
                case 0:
                    return ThermalMassTypeReheat.LightMedium;
                case 1:
                    return ThermalMassTypeReheat.Heavy;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, nativeValue));
            }
        }

        /// <summary>
        /// Floor codes start at 1: 1 is GroundFloor, 2 is FloorAboveBasement and 3 is OtherFloor.
        /// Code 0 is not accepted and throws InvalidOperationException, like any other unknown
        /// value.
        /// </summary>
        internal static FloorType GetFloorType(string value)
        {
            int nativeValue = int.Parse(value);
            switch (nativeValue)
            {
                case 1:
                    return FloorType.GroundFloor;
                case 2:
                    return FloorType.FloorAboveBasement;
                case 3:
                    return FloorType.OtherFloor;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, nativeValue));
            }
        }

        /// <summary>
        /// Creates a new part importer for each envelope building part, sharing this importer's
        /// calculation process and module. It hands that importer the whole TransmissionShell
        /// element together with the envelope building part group.
        /// </summary>
        private void ImportEnvelopeBuildingPartParts(XContainer transmissionLossElement, GroupBase envelopeBuildingPartGroup)
        {
            var epbImport = new EnvelopeBuildingPartPartImport(_calculationProcess, _module);
            epbImport.Import(transmissionLossElement, envelopeBuildingPartGroup);
        }
    }
}

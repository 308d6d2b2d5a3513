/*
 * Imports building-simulation results for air handling units into the module's AHU groups from two
 * sources. ImportResults reads an XML output-of-input tree in two passes. The general section sets
 * presence flags for each unit. The detailed supply section then fills many design values per
 * unit, turning coded integers into domain enums and, when an outlet temperature type is set,
 * passing the element on to a separate curve importer. ImportDetailedResults reads a binary file
 * of fixed-size hourly records and files each one under its unit number and timestamp. Both paths
 * use CreateAndSetAhuData to get or create the unit's group and attach a new result object the
 * first time a number is seen, so later input for that number updates the same object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// One instance collects results for a single calculation process. Its dictionaries are only
    /// ever added to, so calling an import again on the same instance updates the objects already
    /// attached instead of creating new ones.
    /// </summary>
    public class AhusResultsImport
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AhusResultsImport));

        private readonly HostBase _host;
        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Holds hourly results from the binary file, keyed by the unit number read at the start of
        /// each record. It is separate from _results, so the XML and binary paths each attach their
        /// own result object to a unit's group.
        /// </summary>
        private readonly Dictionary<int, (GroupBase ahuGroup, DetailedAhuResults detailedAhuResults)> _detailedResults;
        /// <summary>
        /// Holds the XML design results keyed by the id attribute of each ahu element. The general
        /// and detailed passes both write into the entry for the same id.
        /// </summary>
        private readonly Dictionary<int, (GroupBase ahuGroup, AhuData ahuData)> _results;

        /// <summary>
        /// Both dictionaries start empty. An entry and its group are created lazily the first time
        /// a unit number appears in any input.
        /// </summary>
        public AhusResultsImport(ModuleBase module, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _calculationProcess = calculationProcess;
            _host = _module.Host;
            _uniqueNumbers = uniqueNumbers;
            _detailedResults = new Dictionary<int, (GroupBase, DetailedAhuResults)>();
            _results = new Dictionary<int, (GroupBase, AhuData)>();
        }

        /// <summary>
        /// The general pass must run first: AddDetailedData compares its own air-handling flag with
        /// the one the general pass stored, and then overwrites it.
        /// </summary>
        public void ImportResults(XContainer outputOfInputElement)
        {
            ReadGeneralData(outputOfInputElement);
            ReadDetailedData(outputOfInputElement);
        }

        /// <summary>
        /// Unlike ImportResults, this reads a file from disk. Any read failure reaches the caller
        /// as a DiagnosticException naming the file.
        /// </summary>
        public void ImportDetailedResults(string resultsFilePath)
        {
            ReadAllHourlyData(resultsFilePath);
        }

        private void ReadGeneralData(XContainer outputOfInputElement)
        {
            // The path is resolved relative to the given container. A unit listed twice is not
            // merged: its flags are simply overwritten by the later element.
            foreach (XElement ahuElement in outputOfInputElement.GetChildElements("./GeneralInformation/InstallationSystemApplied/ahu"))
            {
                AddGeneralData(ahuElement);
            }
        }
        
        private void AddGeneralData(XElement ahuElement)
        {
            // The same unit number is passed to GetOrCreateAhuGroup in both import paths, so XML
            // and hourly results for one number end up on one group.
            int ahuNumber = ahuElement.GetInt("./@id");
            if (!_results.TryGetValue(ahuNumber, out var setData))
            {
                setData = CreateAndSetAhuData(ahuNumber, _results);
            }
            var ahuData = setData.ahuData;
            ahuData.HasAirHandling = ahuElement.GetBool("./PresenceOfCentralAirSystem");
            ahuData.IsVavSystem = ahuElement.GetBool("./PresenceOfCentralAirSystemVAV");
            ahuData.HasMechanicalUnbalance = ahuElement.GetBool("./PresenceOfCentralAirSystemUnbalance");
        }

        /// <summary>
        /// Gets or creates the group for the number through the module's AHU group definition,
        /// creates an empty TData, and both stores it and attaches it to the group. The class and
        /// new() constraints allow any result type with a parameterless constructor, which is why
        /// one method serves both dictionaries.
        /// </summary>
        private (GroupBase, TData) CreateAndSetAhuData<TData>(int ahuNumber, IDictionary<int, (GroupBase, TData)> allData) where TData : class, new()
        {
            var ahuGroup = _module.GetExternalDefinition<HostPluginModule.AhuGroupDefinition>().GetOrCreateAhuGroup(_module, ahuNumber, _uniqueNumbers);
            var data = new TData();
            // Uses the indexer rather than Add, so an existing key is replaced instead of
            // throwing. Callers only reach this after TryGetValue has failed.
            allData[ahuNumber] = (ahuGroup, data);
            // Attaches the result object to the group for this calculation process. The object is
            // attached before any of its fields are filled, and the import keeps filling it
            // afterwards.
            ahuGroup.SetResultData(data, _calculationProcess);
            return (ahuGroup, data);
        }

        private void ReadDetailedData(XContainer outputOfInputElement)
        {
            foreach (XElement ahuElement in outputOfInputElement.GetChildElements("./HeatInjection_ExtractionBySystem/Building/Supply/CentralSupplyAir/ahu"))
            {
                AddDetailedData(ahuElement);
            }
        }
        
        private void AddDetailedData(XElement ahuElement)
        {
            int ahuNumber = ahuElement.GetInt("./@id");
            // A unit that appears only in the detailed section still gets a result entry and a
            // group. Its air-handling flag is then whatever a new AhuData starts with.
            if (!_results.TryGetValue(ahuNumber, out var setData))
            {
                setData = CreateAndSetAhuData(ahuNumber, _results);
            }
            var ahuData = setData.ahuData;

            var hasAirhandling = ahuElement.GetBool("./PresenceOfCentralAirSystem");
            // A mismatch is only logged. The value from the detailed section wins, because it is
            // assigned unconditionally just below.
            if (ahuData.HasAirHandling != hasAirhandling)
            {
                Logger.Warn("Inconsistent output of input for the presence of air handling");
            }
            ahuData.HasAirHandling = hasAirhandling;

            // Every property from here on is assigned on each call, so a repeated element for the
            // same id replaces all values set by the earlier one.
            ahuData.AtmosphericPressure = ahuElement.GetNullableDouble("./ConditionsAtSite/AtmosphericPressure");
            ahuData.HasMechanicalSupply = ahuElement.GetNullableBool("./SupplyFan/PresenceOfSupplyFan");
            ahuData.SupplyFanTemperatureRise = ahuElement.GetNullableDouble("./SupplyFan/DissipationInDegreeK");
            ahuData.MechanicalSupplyFlowRate = ahuElement.GetNullableDouble("./SupplyFan/MechanicalAirSupply");
            ahuData.HasSupplyFanControl = ahuElement.GetNullableBool("./SupplyFan/VariableAirFlowSystem");
            ahuData.SupplyFanControlType = ahuElement.GetNullableValue("./SupplyFan/ControlOfVAV_system", GetFanControlType);
            ahuData.AirFlowReductionPercentage = ahuElement.GetNullableDouble("./SupplyFan/LowAirFlowFraction");
            ahuData.MinimumRoomFlowReductionPercentage = ahuElement.GetNullableDouble("./SupplyFan/BackControlFraction");
            ahuData.HasMechanicalExhaust = ahuElement.GetNullableBool("./ExhaustFan/PresenceOfExhaustFan");
            ahuData.ExhaustFanTemperatureRise = ahuElement.GetNullableDouble("./ExhaustFan/DissipationInDegreeK");
            ahuData.MechanicalExhaustFlowRate = ahuElement.GetNullableDouble("./ExhaustFan/MechanicalAirExhaust");
            ahuData.HasHeatingCoil = ahuElement.GetNullableBool("./AirConditioning/HeatingCoil/PresenceOfHeatingCoil");
            ahuData.HeatingCoilDistributionNetName = ahuElement.GetStringOrNull("./AirConditioning/HeatingCoil/WarmWaternetDescription");
            ahuData.HeatingCoilPower = ahuElement.GetNullableDouble("./AirConditioning/HeatingCoil/HeatingPower");
            ahuData.HeatingCoilWaterSupplyTemperature = ahuElement.GetNullableDouble("./AirConditioning/HeatingCoil/SupplyWaterTemperature");
            ahuData.HeatingCoilWaterReturnTemperature = ahuElement.GetNullableDouble("./AirConditioning/HeatingCoil/ReturnWaterTemperature");
            ahuData.HeatingCoilAirInletTemperature = ahuElement.GetNullableDouble("./AirConditioning/HeatingCoil/SupplyAirTemperature");
            ahuData.HeatingCoilAirOutletTemperature = ahuElement.GetNullableDouble("./AirConditioning/HeatingCoil/ReturnAirTemperature");
            ahuData.HasCoolingCoil = ahuElement.GetNullableBool("./AirConditioning/CoolingCoil/PresenceOfCoolingCoil");
            ahuData.CoolingCoilDistributionNetName = ahuElement.GetStringOrNull("./AirConditioning/CoolingCoil/ColdWaternetDescription");
            ahuData.CoolingCoilPower = ahuElement.GetNullableDouble("./AirConditioning/CoolingCoil/CoolingPower");
            ahuData.CoolingCoilWaterSupplyTemperature = ahuElement.GetNullableDouble("./AirConditioning/CoolingCoil/SupplyWaterTemperature");
            ahuData.CoolingCoilWaterReturnTemperature = ahuElement.GetNullableDouble("./AirConditioning/CoolingCoil/ReturnWaterTemperature");
            ahuData.CoolingCoilAirInletTemperature = ahuElement.GetNullableDouble("./AirConditioning/CoolingCoil/SupplyAirTemperature");
            ahuData.CoolingCoilAirInletRelativeHumidity = ahuElement.GetNullableDouble("./AirConditioning/CoolingCoil/SupplyAirRelativeHumidity");
            ahuData.CoolingCoilAirOutletTemperature = ahuElement.GetNullableDouble("./AirConditioning/CoolingCoil/ReturnAirTemperature");
            ahuData.CoolingCoilAirOutletRelativeHumidity = ahuElement.GetNullableDouble("./AirConditioning/CoolingCoil/ReturnAirRelativeHumidity");
            ahuData.HasAdiabaticCooling = ahuElement.GetNullableBool("./AirConditioning/CoolingCoil/AdiabaticCooling");
            ahuData.HasHeatRecovery = ahuElement.GetNullableBool("./AirConditioning/HeatRecovery/PresenceOfHeatRecovery");
            ahuData.HeatRecoveryType = ahuElement.GetNullableValue("./AirConditioning/HeatRecovery/TypeOfHeatRecovery", GetHeatRecoveryType);
            ahuData.HeatRecoveryEfficiency = ahuElement.GetNullableDouble("./AirConditioning/HeatRecovery/Efficiency");
            ahuData.HeatRecoveryHeatExchangeRate = ahuElement.GetNullableDouble("./AirConditioning/HeatRecovery/HeatExchangeRate");
            // The chained assignment keeps both bypass temperatures in locals. The converter on
            // the next lines needs them, so these two reads must stay before the TypeOfControl
            // read.
            var bypassLowerOutdoorTemperature = ahuData.HeatRecoveryBypassLowerOutdoorTemperature = ahuElement.GetNullableDouble("./AirConditioning/HeatRecovery/OnAmbientTemperatureBelow");
            var bypassUpperOutdoorTemperature = ahuData.HeatRecoveryBypassUpperOutdoorTemperature = ahuElement.GetNullableDouble("./AirConditioning/HeatRecovery/OnAmbienttemperatureAbove");
            // The cast to a nullable enum lets the generic helper produce the nullable type the
            // property expects. The lambda passes the captured temperatures into the adaptive
            // bypass rule.
            ahuData.HeatRecoveryBypassType = ahuElement.GetNullableValue("./AirConditioning/HeatRecovery/TypeOfControl", value => (HeatRecoveryBypassBuildingSimulationType?) GetHeatRecoveryBypassType(value, bypassLowerOutdoorTemperature, bypassUpperOutdoorTemperature));
            ahuData.HasHumidityRecovery = ahuElement.GetNullableBool("./AirConditioning/HeatRecovery/MoistureRecovery");
            ahuData.HumidityRecoveryEfficiency = ahuElement.GetNullableDouble("./AirConditioning/HeatRecovery/MoistureEfficiency");
            ahuData.HasRecirculation = ahuElement.GetNullableBool("./AirConditioning/MixingBox/PresenceOfMixingBox");
            ahuData.RecirculationMinimumOutsideAirPercentage = ahuElement.GetNullableDouble("./AirConditioning/MixingBox/OutsideAirPerc");
            ahuData.RecirculationMaximumOutsideAirTemperature = ahuElement.GetNullableDouble("./AirConditioning/MixingBox/OutsideAirTemperature");
            // The presence element holds a coded humidifier type rather than a flag. Code 0 gives
            // null, meaning no humidification.
            ahuData.HumidificationType = ahuElement.GetNullableValue("./AirConditioning/Humidifier/PresenceOfHumidifier", GetHumidificationType);
            ahuData.HumidificationRelativeHumiditySetpoint = ahuElement.GetNullableDouble("./AirConditioning/Humidifier/Setpoint");
            ahuData.HasDehumidification = ahuElement.GetNullableBool("./AirConditioning/DeHumidifier/PresenceOfDeHumidifier");
            ahuData.DehumidificationRelativeHumiditySetpoint = ahuElement.GetNullableDouble("./AirConditioning/DeHumidifier/Setpoint");
            ahuData.NightVentilationControlRoomName = ahuElement.GetStringOrNull("./NightlyVentilation/ControlSensorRoom_Name");
            ahuData.HasNightCooling = ahuElement.GetNullableBool("./NightlyVentilation/NightlyVentilation_Cooling/PresenceOfNightlyCooling");
            ahuData.HasNightCoolingChiller = ahuElement.GetNullableBool("./NightlyVentilation/NightlyVentilation_Cooling/CoolingCoil_ON");
            ahuData.IndoorTemperatureForNightCoolingOn = ahuElement.GetNullableDouble("./NightlyVentilation/NightlyVentilation_Cooling/Switch_ON_Temperature");
            ahuData.IndoorTemperatureForNightCoolingOff = ahuElement.GetNullableDouble("./NightlyVentilation/NightlyVentilation_Cooling/Switch_OFF_Temperature");
            ahuData.DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling = ahuElement.GetNullableDouble("./NightlyVentilation/NightlyVentilation_Cooling/TemperatureDifference_AtLeast");
            ahuData.MinimumOutsideTemperatureForNightCooling = ahuElement.GetNullableDouble("./NightlyVentilation/NightlyVentilation_Cooling/AmbientTemperature_AtLeast");
            ahuData.HasNightHeating = ahuElement.GetNullableBool("./NightlyVentilation/NightlyVentilation_Heating/PresenceOfNightlyHeating");
            ahuData.IndoorTemperatureForNightHeatingOn = ahuElement.GetNullableDouble("./NightlyVentilation/NightlyVentilation_Heating/Switch_ON_Temperature");
            ahuData.IndoorTemperatureForNightHeatingOff = ahuElement.GetNullableDouble("./NightlyVentilation/NightlyVentilation_Heating/Switch_OFF_Temperature");
            // The outlet temperature type also decides whether a temperature curve is imported.
            // For example, code 0 yields null and the curve import is skipped, while code 2 yields
            // Curve and the curve is read.
            ahuData.AhuOutletAirTemperatureType = ahuElement.GetNullableValue("./HeatingCurve/ControlAirSupplyOutput", GetAhuOutletAirTemperatureType);
            ImportTemperatureCurve(ahuElement, setData.ahuGroup, ahuData.AhuOutletAirTemperatureType);
        }

        /// <summary>
        /// Text is parsed with int.Parse, which throws on non-integer text. Codes 0 and 1 both give
        /// NoControl, as do 2 and 3 for FanSpeedControl. Any code outside 0 to 5 throws
        /// InvalidOperationException, which stops the rest of the XML import.
        /// </summary>
        private static FanControlType GetFanControlType(string value)
        {
            var xmlValue = int.Parse(value);
            switch (xmlValue)
            {
                case 0: // No_supply_air_system / No_extract_air_system
                    return FanControlType.NoControl;
                case 1: // Constant_flow_supply_air_system / Constant_flow_extract_air_system
                    return FanControlType.NoControl;
                case 2: // Pressure_control__Follow_supply_air_system / Constant_back_pressure_control__Follow_supply_air_system 
                    return FanControlType.FanSpeedControl;
                case 3: // CO2_control / Constant_back_pressure_control__CO2_control 
                    return FanControlType.FanSpeedControl;
                case 4: // Dual_duct_volume_control / Constant_back_pressure_control__Dual_duct_volume_control 
                    return FanControlType.InletVaneDamperControl;
                case 5: // Back_pressure_control__Follow_supply_air_system 
                    return FanControlType.ThrottlingControl;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, xmlValue));
            }
        }

        /// <summary>
        /// Codes start at 1, so 0 falls to the default branch and throws. Several codes share one
        /// target value, for example 8 and 9 both give EnthalpyHeatExchanger.
        /// </summary>
        private static HeatRecoveryType GetHeatRecoveryType(string value)
        {
            var xmlValue = int.Parse(value);
            switch (xmlValue)
            {
                case 1: // CrossFlow_Plate_heat_exchanger
                    return HeatRecoveryType.CrossFlowHeatExchanger;
                case 2: // RotatingPhaseChangeMaterial
                    return HeatRecoveryType.RotatingHeatExchanger;
                case 3: // GlycolBasedHeatRecovery
                    return HeatRecoveryType.TwinCoilHeatExchanger;
                case 4: // Brine_Heat_Pump_Cooling
                    return HeatRecoveryType.HeatPump;
                case 5: // CrossFlow_Plate_heat_exchange_hexagonal
                    return HeatRecoveryType.CounterFlowHeatExchangerAluminium;
                case 6: // Humidity_wheel
                    return HeatRecoveryType.RotatingHeatExchanger;
                case 7: // RegenerativePhaseChangeMaterial
                    return HeatRecoveryType.PlateHeatExchanger;
                case 8: // EnthalpyRecoveryWheel
                    return HeatRecoveryType.EnthalpyHeatExchanger;
                case 9: // EnthalpyPlateHeatExchanger
                    return HeatRecoveryType.EnthalpyHeatExchanger;
                case 10: // FlowingPhaseChangeMaterial
                    return HeatRecoveryType.HeatPipe;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, xmlValue));
            }
        }

        /// <summary>
        /// Codes 0 and 1 both give NoBypass. Only code -1 looks at the two outdoor temperatures, so
        /// they only matter for that code.
        /// </summary>
        private static HeatRecoveryBypassBuildingSimulationType GetHeatRecoveryBypassType(string value, double? bypassLowerOutdoorTemperature, double? bypassUpperOutdoorTemperature)
        {
            var xmlValue = int.Parse(value);
            switch (xmlValue)
            {
                case 0: // Constant_on
                    return HeatRecoveryBypassBuildingSimulationType.NoBypass;
                case 1: // Constant_off
                    return HeatRecoveryBypassBuildingSimulationType.NoBypass;
                case -1: // Adaptive
                    // When either temperature is null, the difference is null and the comparison
                    // below is false, so the type falls back to the supply air temperature controlled bypass. For example, with a
                    // lower value of 12 and an upper value of 12.05, the difference is 0.05, which
                    // is not above 0.1, so the result is the supply air temperature controlled bypass.
                    var temperatureDifference = bypassUpperOutdoorTemperature - bypassLowerOutdoorTemperature;
                    var delta = 0.1;
                    if (temperatureDifference > delta)
                    {
                        return HeatRecoveryBypassBuildingSimulationType.OutdoorTemperatureControlledBypass;
                    }
                    else // default is chosen as it is the most commonly occurring type
                    {
                        return HeatRecoveryBypassBuildingSimulationType.SupplyAirTemperatureControlledBypass;
                    }
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, xmlValue));
            }
        }

        /// <summary>
        /// Unlike the fan and heat recovery converters, this one returns a nullable type, so code 0
        /// clears the property instead of throwing.
        /// </summary>
        private static HumidificationType? GetHumidificationType(string value)
        {
            var xmlValue = int.Parse(value);
            switch (xmlValue)
            {
                case 0: // None
                    return null;
                case 1: // Remote_humidifier
                    return HumidificationType.GasDrivenSteamVaporizer;
                case 2: // Electric_humidifier
                    return HumidificationType.ElectricityDrivenSteamVaporizer;
                case 3: // Humidifier_as_far_as_possible
                    return HumidificationType.AdiabaticHumidifier;
                case 4: // Own_capacity
                    return HumidificationType.UltrasonicHumidifier;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, xmlValue));
            }
        }

        /// <summary>
        /// Code 0 returns null. ImportTemperatureCurve treats null as "no air system" and imports
        /// no curve.
        /// </summary>
        private static AhuOutletTemperatureType? GetAhuOutletAirTemperatureType(string value)
        {
            var xmlValue = int.Parse(value);
            switch (xmlValue)
            {
                case 0: // No_air_system
                    return null;
                case 1: // Constant
                    return AhuOutletTemperatureType.Constant;
                case 2: // Outside
                    return AhuOutletTemperatureType.Curve;
                case 3: // Extraction
                    return AhuOutletTemperatureType.ReturnCurve;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, xmlValue));
            }
        }

        private void ImportTemperatureCurve(XElement ahuElement, GroupBase ahuGroup, AhuOutletTemperatureType? ahuOutletAirTemperatureType)
        {
            // Null means code 0 or no type given, and then no curve importer is created at all.
            if (!ahuOutletAirTemperatureType.HasValue)
            {
                return;
            }

            // A new curve importer is built for each unit element. It receives the unit's group so
            // the curve results are attached to the same group as the AhuData.
            var ahuTemperatureCurveResultsImport = new AhuTemperatureCurveResultsImport(_module, _calculationProcess);
            ahuTemperatureCurveResultsImport.ImportResults(ahuElement, ahuGroup);
        }

        private void ReadAllHourlyData(string resultsFilePath)
        {
            // Holds the timestamp of the last fully read record. It stays null until the first
            // record is complete, and the filter on the end-of-stream handler depends on that.
            DateTime? time = null;
            try
            {
                // The file is opened read-only. The ASCII encoding matters only to PeekChar, which
                // decodes one character to check whether bytes remain.
                using (BinaryReader reader = new BinaryReader(File.Open(resultsFilePath, FileMode.Open, FileAccess.Read), Encoding.ASCII))
                {
                    // PeekChar returns -1 only at end of stream. A file that ends partway through
                    // a record lets the loop start another read, which then throws
                    // EndOfStreamException.
                    while (reader.PeekChar() != -1)
                    {
                        time = AddHourlyResults(reader);
                    }
                }
            }
            catch (ElementsException)
            {
                // Exceptions of this type pass through unchanged. Without this clause the general
                // catch below would wrap them in another DiagnosticException.
                throw;
            }
            catch (EndOfStreamException ex) when (time.HasValue)
            {
                // Reached only when at least one complete record was read before the stream ran
                // out. The error reports the last complete timestamp and the file name as an
                // incomplete result file.
                var fileInfo = new FileInfo(resultsFilePath);
                throw new DiagnosticException(ErrorKey.BuildingSimulationResultFileIncomplete, new object[] { time, fileInfo.Name }, fileInfo, ex);
            }
            catch(Exception ex)
            {
                // Catches everything else, including a truncated first record, an invalid date in
                // a header, and file-open failures. It reports a general read error for the file.
                var fileInfo = new FileInfo(resultsFilePath);
                throw new DiagnosticException(ErrorKey.ErrorReadingBuildingSimulationResultFile, new[] { fileInfo.Name }, fileInfo, ex);
            }
        }

        /// <summary>
        /// Each record is five Int32 header values followed by 22 Singles: one skipped, 19 stored
        /// and two skipped. That makes 20 + 88 = 108 bytes per record, so every read must stay in
        /// this order.
        /// </summary>
        private DateTime AddHourlyResults(BinaryReader reader)
        {
            int ahuNumber = reader.ReadInt32();
            int day = reader.ReadInt32();
            int month = reader.ReadInt32();
            int year = reader.ReadInt32();
            // The file's hour is lowered by one so that it fits DateTime's 0–23 range, and the
            // hour is then added back. For example, day 3 hour 24 becomes 23:00 on day 3 and then
            // 00:00 on day 4. An hour of 0 in the file gives -1, and the DateTime constructor
            // throws.
            int hour = reader.ReadInt32() - 1;
            var time = new DateTime(year, month, day, hour, 0, 0).AddHours(1);
            var hourlyResults = GetHourlyResults(ahuNumber, time);
            // The last headernumber of the last data block (19, which is Nocto)
            // isn't registered since it contains nothing relevant and nothing happens in the simulation.
            // This HeaderNumber 19 also expects there to be 5 single values at the end, which isn't there.
            // This is why 19 isn't recognized. It might change in the future so without skipping one 
            // single the code breaks as soon 19 will be included.
            SkipSingles(reader, 1);
            hourlyResults.SupplyAirTemperatureCurve = reader.ReadSingle();
            hourlyResults.SupplyAirTemperature = reader.ReadSingle();
            hourlyResults.ReturnAirTemperature = reader.ReadSingle();
            hourlyResults.AbsoluteHumidityBeforeAhu = reader.ReadSingle();
            hourlyResults.AbsoluteHumidityAfterAhu = reader.ReadSingle();
            hourlyResults.MechanicalSupplyFlowRate = reader.ReadSingle();
            hourlyResults.MechanicalExhaustFlowRate = reader.ReadSingle();
            hourlyResults.HeatingCoilHeatSupply = reader.ReadSingle();
            // Cooling and dehumidifier cold values are stored with the opposite sign of the file
            // value, so a file value of -3.5 is stored as 3.5.
            hourlyResults.CoolingCoilColdSupply = -reader.ReadSingle();
            hourlyResults.CoolingCoilColdSupplySensible = -reader.ReadSingle();
            hourlyResults.CoolingCoilColdSupplyLatent = -reader.ReadSingle();
            hourlyResults.FanEnergy = reader.ReadSingle();
            hourlyResults.FanEnergySupply = reader.ReadSingle();
            hourlyResults.FanEnergyDrain = reader.ReadSingle();
            hourlyResults.HumidifierHeatSupply = reader.ReadSingle();
            hourlyResults.DehumidifierHeatSupply = reader.ReadSingle();
            hourlyResults.DehumidifierColdSupply = -reader.ReadSingle();
            hourlyResults.DehumidifierColdSupplySensible = -reader.ReadSingle();
            hourlyResults.DehumidifierColdSupplyLatent = -reader.ReadSingle();
            // Two trailing Singles are read and dropped so that the reader ends exactly at the
            // start of the next record.
            SkipSingles(reader, 2);
            return time;
        }

        private static void SkipSingles(BinaryReader reader, int number)
        {
            // Each pass reads and discards four bytes. A count of 0 reads nothing, and too few
            // remaining bytes raise EndOfStreamException.
            while (number-- > 0)
            {
                reader.ReadSingle();
            }
        }

        private HourlyAhuResults GetHourlyResults(int ahuNumber, DateTime time)
        {
            // The first record for a unit number creates its DetailedAhuResults and attaches it to
            // the group. Later records for that number reuse it.
            if (!_detailedResults.TryGetValue(ahuNumber, out var setData))
            {
                setData = CreateAndSetAhuData(ahuNumber, _detailedResults);
            }
            var ahuData = setData.detailedAhuResults;
            // If the same unit and timestamp appear twice, the later record overwrites the fields
            // of the same HourlyAhuResults instead of adding a second entry.
            if (!ahuData.HourlyResults.TryGetValue(time, out var hourlyResult))
            {
                hourlyResult = new HourlyAhuResults();
                ahuData.HourlyResults.Add(time, hourlyResult);
            }

            return hourlyResult;
        }
    }
}

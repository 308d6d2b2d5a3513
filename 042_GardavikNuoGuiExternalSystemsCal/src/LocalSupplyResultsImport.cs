/*
 * Reads per-room local emission device results from a calculation engine's XML and stores them as
 * EmissionDeviceData results on emission device groups of the module. ImportResults first handles
 * every localdevice child of the room and then an optional VAV block. The order matters because
 * the VAV device takes its number from _maximumDeviceNumber, the highest device number seen so
 * far. That field is shared state kept for the lifetime of the instance. Each device gets a group
 * keyed by device number and room, plus a fresh data object registered for the calculation process
 * and then filled field by field. Integer codes in the XML are turned into enums by static switch
 * helpers, which throw InvalidOperationException for any code they do not list.
 */
using System;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class LocalSupplyResultsImport
    {
        private readonly ModuleBase _module;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Highest "nr" attribute read by this instance across all rooms, starting at 0 and never
        /// reset. AddVavData increments it to number a VAV device, so device numbers 1 and 3 in one
        /// room give that room's VAV device number 4.
        /// </summary>
        private int _maximumDeviceNumber;

        public LocalSupplyResultsImport(ModuleBase module, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Devices must be read before the VAV block so the VAV number comes after every local
        /// device number already seen in this room.
        /// </summary>
        public void ImportResults(XElement roomElement, RoomBase room, EmissionControlType emissionControlType)
        {
            ReadDevicesData(roomElement, room, emissionControlType);
            ReadVavData(roomElement, room, emissionControlType);
        }

        private void ReadDevicesData(XElement roomElement, RoomBase room, EmissionControlType emissionControlType)
        {
            foreach (var deviceElement in roomElement.GetChildElements("./localdevice"))
            {
                AddDeviceData(deviceElement, room, emissionControlType);
            }
        }

        /// <summary>
        /// Reads one localdevice element, tracks its number for later VAV numbering, resolves its
        /// type and subtype codes, and chooses which generator subsection supplies energy carrier
        /// and efficiency values.
        /// </summary>
        private void AddDeviceData(XElement deviceElement, RoomBase room, EmissionControlType emissionControlType)
        {
            var deviceNumber = deviceElement.GetInt("./@nr");
            if (deviceNumber > _maximumDeviceNumber)
            {
                _maximumDeviceNumber = deviceNumber;
            }

            // The data object is attached to its group before any field is set, and the fields
            // below are written onto that same reference.
            var deviceData = CreateDeviceData(deviceNumber, room);

            // The Heating_CoolingFunction code must be resolved first, because subtype code 5 in
            // GetEmissionDeviceSubtype depends on it.
            var emissionDeviceType = deviceElement.GetValue("Heating_CoolingFunction", GetEmissionDeviceType);
            // The three generator Type strings are read before the subtype because subtype codes
            // 10 to 12 parse one of them. Their null or non-null state also selects the generator
            // prefix below.
            var localColdGeneratorValue = deviceElement.GetStringOrNull("LocalCoolingGenerator/Type");
            var localHeatGeneratorValue = deviceElement.GetStringOrNull("LocalHeatingGenerator/Type");
            var localHeatAndColdGeneratorValue = deviceElement.GetStringOrNull("LocalHeatingCoolingGenerator/Type");
            var emissionDeviceSubtype = deviceElement.GetValue(
                "TypeOfDevice",
                x => GetEmissionDeviceSubtype(
                                              x,
                                              emissionDeviceType,
                                              localColdGeneratorValue,
                                              localHeatGeneratorValue,
                                              localHeatAndColdGeneratorValue));

            // For example, if only LocalHeatingGenerator/Type is present, heat is true and cold is
            // false, so the prefix is LocalHeatingGenerator. If the combined element is present,
            // both flags are true. Both flags are also true when the separate heating and cooling
            // elements are both present, and the prefix is then LocalHeatingCoolingGenerator. If
            // none is present, the prefix falls through to LocalCoolingGenerator.
            var isLocalHeatGenerator = localHeatGeneratorValue != null || localHeatAndColdGeneratorValue != null;
            var isLocalColdGenerator = localColdGeneratorValue != null || localHeatAndColdGeneratorValue != null;
            var heatingAndCoolingSuffix = isLocalHeatGenerator && isLocalColdGenerator;
            var localHeatAndColdGeneratorPrefix = heatingAndCoolingSuffix
                                                   ? "LocalHeatingCoolingGenerator"
                                                   : isLocalHeatGenerator
                                                       ? "LocalHeatingGenerator"
                                                       : "LocalCoolingGenerator";

            // With the combined prefix, the keys become, for example,
            // LocalHeatingCoolingGenerator/InputEfficiencyHeating and
            // LocalHeatingCoolingGenerator/EfficiencyCooling. With a single-function prefix both
            // suffixes are empty, so the heating and cooling keys are identical, such as
            // LocalHeatingGenerator/Efficiency, and both efficiency fields receive the same value.
            var energyCarrierKey = $"{localHeatAndColdGeneratorPrefix}/EnergyCarrier";
            var heatingSuffix = heatingAndCoolingSuffix ? "Heating" : string.Empty;
            var coolingSuffix = heatingAndCoolingSuffix ? "Cooling" : string.Empty;
            var efficiencyTypeHeatingKey = $"{localHeatAndColdGeneratorPrefix}/InputEfficiency{heatingSuffix}";
            var efficiencyHeatingKey = $"{localHeatAndColdGeneratorPrefix}/Efficiency{heatingSuffix}";
            var efficiencyTypeCoolingKey = $"{localHeatAndColdGeneratorPrefix}/InputEfficiency{coolingSuffix}";
            var efficiencyCoolingKey = $"{localHeatAndColdGeneratorPrefix}/Efficiency{coolingSuffix}";

            deviceData.EmissionDeviceType = emissionDeviceType;
            deviceData.EmissionDeviceSubtype = emissionDeviceSubtype;
            deviceData.IsLocalHeatGenerator = isLocalHeatGenerator;
            deviceData.IsLocalColdGenerator = isLocalColdGenerator;
            // Energy carrier and efficiency values are read through nullable getters using the
            // prefixed keys built above.
            deviceData.EnergyCarrier = deviceElement.GetNullableValue(energyCarrierKey, GetEnergyCarrier);
            deviceData.EfficiencyTypeHeating = deviceElement.GetNullableValue(efficiencyTypeHeatingKey, GetEfficiencyType);
            deviceData.EfficiencyHeating = deviceElement.GetNullableDouble(efficiencyHeatingKey);
            deviceData.EfficiencyTypeCooling = deviceElement.GetNullableValue(efficiencyTypeCoolingKey, GetEfficiencyType);
            deviceData.EfficiencyCooling = deviceElement.GetNullableDouble(efficiencyCoolingKey);
            deviceData.EmissionControlType = emissionControlType;
            deviceData.PowerHeatingIsSpecific = deviceElement.GetBoolOrFalse("./Heating/HeatingPowerUnit", 2);
            // The one HeatingPower value is copied into both the absolute and the specific power
            // fields. Only the PowerHeatingIsSpecific flag read just before tells them apart.
            var heatingPower = deviceElement.GetNullableDouble("./Heating/HeatingPower");
            deviceData.PowerHeating = heatingPower;
            deviceData.SpecificPowerHeating = heatingPower;
            deviceData.WaterSupplyTemperatureHeating = deviceElement.GetNullableDouble("./Heating/SupplyWaterTemperature");
            deviceData.WaterReturnTemperatureHeating = deviceElement.GetNullableDouble("./Heating/ReturnWaterTemperature");
            deviceData.OutsideTemperatureHeating = deviceElement.GetNullableDouble("./Heating/EnvironmentalTemperature");
            deviceData.DistributionNetNameHeating = deviceElement.GetStringOrNull("./Heating/HotWaterNetDescription");
            deviceData.TemperatureSetpointDayHeating = deviceElement.GetNullableDouble("./Heating/HeatingSetpoint_DayTime");
            deviceData.TemperatureSetpointNightHeating = deviceElement.GetNullableDouble("./Heating/HeatingSetpoint_NightTime");
            deviceData.TemperatureSetpointRiseDayHeating = deviceElement.GetNullableDouble("./Heating/HeatingSetpointATG_DayTime");
            deviceData.TemperatureSetpointRiseNightHeating = deviceElement.GetNullableDouble("./Heating/HeatingSetpointATG_NightTime");
            deviceData.PowerCoolingIsSpecific = deviceElement.GetBoolOrFalse("./Cooling/CoolingPowerUnit", 2);
            // Cooling power follows the same pattern as heating: one value goes into both fields,
            // and the PowerCoolingIsSpecific flag distinguishes them.
            var coolingPower = deviceElement.GetNullableDouble("./Cooling/CoolingPower");
            deviceData.PowerCooling = coolingPower;
            deviceData.SpecificPowerCooling = coolingPower;
            deviceData.WaterSupplyTemperatureCooling = deviceElement.GetNullableDouble("./Cooling/SupplyWaterTemperature");
            deviceData.WaterReturnTemperatureCooling = deviceElement.GetNullableDouble("./Cooling/ReturnWaterTemperature");
            deviceData.OutsideTemperatureCooling = deviceElement.GetNullableDouble("./Cooling/EnvironmentalTemperature");
            deviceData.DistributionNetNameCooling = deviceElement.GetStringOrNull("./Cooling/ColdWaterNetDescription");
            deviceData.TemperatureSetpointDayCooling = deviceElement.GetNullableDouble("./Cooling/CoolingSetpoint_DayTime");
            deviceData.TemperatureSetpointNightCooling = deviceElement.GetNullableDouble("./Cooling/CoolingSetpoint_NightTime");
            deviceData.TemperatureSetpointRiseDayCooling = deviceElement.GetNullableDouble("./Cooling/CoolingSetpointATG_DayTime");
            deviceData.TemperatureSetpointRiseNightCooling = deviceElement.GetNullableDouble("./Cooling/CoolingSetpointATG_NightTime");
        }

        /// <summary>
        /// Gets or creates the module's EmissionDeviceGroupDefinition, then the group for this
        /// device number within the room. A new EmissionDeviceData is attached to that group as the
        /// result for _calculationProcess, and the caller fills the returned object.
        /// </summary>
        private EmissionDeviceData CreateDeviceData(int deviceNumber, RoomBase room)
        {
            var emissionDeviceGroup = _module.GetOrCreateGroupDefinition<EmissionDeviceGroupDefinition>().GetOrCreateGroup(_module, deviceNumber, room);
            var deviceData = new EmissionDeviceData();
            emissionDeviceGroup.SetResultData(deviceData, _calculationProcess);
            return deviceData;
        }

        /// <summary>
        /// Maps the function code: 0 means combined heating and cooling, 1 heating, 2 cooling. Text
        /// that is not an integer makes int.Parse throw, and any other integer throws
        /// InvalidOperationException with the resource message.
        /// </summary>
        private static EmissionDeviceType GetEmissionDeviceType(string value)
        {
            var functionCode = int.Parse(value);
            switch (functionCode)
            {
                case 0:
                    return EmissionDeviceType.HeatingAndCoolingCombined;
                case 1:
                    return EmissionDeviceType.Heating;
                case 2:
                    return EmissionDeviceType.Cooling;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, functionCode));
            }
        }

        /// <summary>
        /// Codes 1 to 4 and 6 to 9 map to fixed subtypes. Code 5 depends on the device function.
        /// Codes 10, 11 and 12 parse the cooling, heating or combined generator Type string
        /// respectively. If that string is null, int.Parse throws ArgumentNullException.
        /// </summary>
        private static ResultsEmissionDeviceType GetEmissionDeviceSubtype(
            string value,
            EmissionDeviceType emissionDeviceType,
            string localColdGeneratorValue,
            string localHeatGeneratorValue,
            string localHeatAndColdGeneratorValue)
        {
            var deviceTypeCode = int.Parse(value);
            switch (deviceTypeCode)
            {
                case 1:
                    return ResultsEmissionDeviceType.TwoPipeInductionUnit;
                case 2:
                    return ResultsEmissionDeviceType.FourPipeInductionUnit;
                case 3:
                    return ResultsEmissionDeviceType.TwoPipeFancoilUnit;
                case 4:
                    return ResultsEmissionDeviceType.FourPipeFancoilUnit;
                case 5:
                    return GetEmissionPanelType(emissionDeviceType);
                case 6:
                    return ResultsEmissionDeviceType.SourceInConstructionFloor;
                case 7:
                    return ResultsEmissionDeviceType.SourceInConstructionCeiling;
                case 8:
                    return ResultsEmissionDeviceType.SourceInConstructionWall;
                case 9:
                    return ResultsEmissionDeviceType.ThermalActiveFloor;
                case 10:
                    return GetLocalCoolingGeneratorType(localColdGeneratorValue);
                case 11:
                    return GetLocalHeatingGeneratorType(localHeatGeneratorValue);
                case 12:
                    return GetLocalHeatingAndCoolingGeneratorType(localHeatAndColdGeneratorValue);
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, deviceTypeCode));
            }
        }

        /// <summary>
        /// A code-5 panel becomes a radiator for heating, a chilled ceiling for cooling, or a
        /// four-pipe climate ceiling for combined use. Any other EmissionDeviceType value throws.
        /// </summary>
        private static ResultsEmissionDeviceType GetEmissionPanelType(EmissionDeviceType emissionDeviceType)
        {
            switch (emissionDeviceType)
            {
                case EmissionDeviceType.Heating:
                    return ResultsEmissionDeviceType.Radiator;
                case EmissionDeviceType.Cooling:
                    return ResultsEmissionDeviceType.ChilledCeiling;
                case EmissionDeviceType.HeatingAndCoolingCombined:
                    return ResultsEmissionDeviceType.FourPipeClimateCeiling;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, emissionDeviceType));
            }
        }

        /// <summary>
        /// Cooling generator codes 1 to 3 are accepted.
        /// </summary>
        private static ResultsEmissionDeviceType GetLocalCoolingGeneratorType(string value)
        {
            var subTypeCode = int.Parse(value);
            switch (subTypeCode)
            {
                case 1:
                    return ResultsEmissionDeviceType.DxCooling;
                case 2:
                    return ResultsEmissionDeviceType.SingleSplitUnitCooling;
                case 3:
                    return ResultsEmissionDeviceType.MultiSplitUnitCooling;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, subTypeCode));
            }
        }

        /// <summary>
        /// Heating generator codes 1 to 8 are accepted. Codes 6 and 7 are the split-unit values
        /// that the combined mapping also uses.
        /// </summary>
        private static ResultsEmissionDeviceType GetLocalHeatingGeneratorType(string value)
        {
            var subTypeCode = int.Parse(value);
            switch (subTypeCode)
            {
                case 1:
                    return ResultsEmissionDeviceType.LocalElectricHeating;
                case 2:
                    return ResultsEmissionDeviceType.LocalGasHeating;
                case 3:
                    return ResultsEmissionDeviceType.LocalOilHeating;
                case 4:
                    return ResultsEmissionDeviceType.LocalAirHeating;
                case 5:
                    return ResultsEmissionDeviceType.RadiantHeaterForHighSpaces;
                case 6:
                    return ResultsEmissionDeviceType.SingleSplitUnitHeating;
                case 7:
                    return ResultsEmissionDeviceType.MultiSplitUnitHeating;
                case 8:
                    return ResultsEmissionDeviceType.LocalBiomassDevice;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, subTypeCode));
            }
        }

        /// <summary>
        /// Only codes 6 and 7 are accepted here, both split units. Every other code throws.
        /// </summary>
        private static ResultsEmissionDeviceType GetLocalHeatingAndCoolingGeneratorType(string value)
        {
            var subTypeCode = int.Parse(value);
            switch (subTypeCode)
            {
                case 6:
                    return ResultsEmissionDeviceType.SingleSplitUnitHeatingAndCooling;
                case 7:
                    return ResultsEmissionDeviceType.MultiSplitUnitHeatingAndCooling;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, subTypeCode));
            }
        }

        /// <summary>
        /// Energy carrier codes 1 to 7 map in order from electricity to cold.
        /// </summary>
        private static ResultsEnergyCarrier GetEnergyCarrier(string value)
        {
            var code = int.Parse(value);
            switch (code)
            {
                case 1:
                    return ResultsEnergyCarrier.Electricity;
                case 2:
                    return ResultsEnergyCarrier.Gas;
                case 3:
                    return ResultsEnergyCarrier.Oil;
                case 4:
                    return ResultsEnergyCarrier.Wood;
                case 5:
                    return ResultsEnergyCarrier.Biomass;
                case 6:
                    return ResultsEnergyCarrier.Heat;
                case 7:
                    return ResultsEnergyCarrier.Cold;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, code));
            }
        }

        /// <summary>
        /// Code 1 means flat rate and code 2 means yearly averaged. Any other code throws.
        /// </summary>
        private static ResultsEfficiencyType GetEfficiencyType(string value)
        {
            var code = int.Parse(value);
            switch (code)
            {
                case 1:
                    return ResultsEfficiencyType.FlatRate;
                case 2:
                    return ResultsEfficiencyType.YearlyAveraged;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, code));
            }
        }

        private void ReadVavData(XElement roomElement, RoomBase room, EmissionControlType emissionControlType)
        {
            var vavElement = roomElement.GetChildElement("./VAV_System_LocalInformation");
            // A VAV device is added only when the VAV_Present flag reads true.
            if (vavElement.GetBool("./VAV_Present", 1))
            {
                AddVavData(vavElement, room, emissionControlType);
            }
        }

        private void AddVavData(XElement vavElement, RoomBase room, EmissionControlType emissionControlType)
        {
            // Pre-increment both stores and returns the next number. For example, local devices 1
            // and 2 give the VAV device number 3, and the next room's VAV device gets 4 unless a
            // higher local number appears first.
            var deviceNumber = ++_maximumDeviceNumber;
            var deviceData = CreateDeviceData(deviceNumber, room);
            // The VAV device gets only its type, control and setpoint fields. Generator, power and
            // water temperature fields stay at the defaults of the new object.
            deviceData.EmissionDeviceType = EmissionDeviceType.VariableAirVolume;
            deviceData.EmissionDeviceSubtype = ResultsEmissionDeviceType.VariableAirVolume;
            deviceData.EmissionControlType = emissionControlType;
            var hasTemperatureControl = vavElement.GetBoolOrFalse("./VAV_Temp_Present", 1);
            var hasCarbonDioxideControl = vavElement.GetBoolOrFalse("./VAV_CO2_Present", 1);
            deviceData.VavControl = GetVavControl(hasTemperatureControl, hasCarbonDioxideControl);
            deviceData.TemperatureSetpointDayHeating = vavElement.GetNullableDouble("./DayTime/HeatingSetpoint");
            deviceData.TemperatureSetpointNightHeating = vavElement.GetNullableDouble("./NightTime/HeatingSetpoint");
            deviceData.TemperatureSetpointDayCooling = vavElement.GetNullableDouble("./DayTime/CoolingSetpoint");
            deviceData.TemperatureSetpointNightCooling = vavElement.GetNullableDouble("./NightTime/CoolingSetpoint");
            deviceData.MaximumCarbonDioxideSetpointDay = vavElement.GetNullableDouble("./DayTime/MaximumCO2Setpoint");
            deviceData.MaximumCarbonDioxideSetpointNight = vavElement.GetNullableDouble("./NightTime/MaximumCO2Setpoint");
            deviceData.TemperatureSetpointRiseDayHeating = vavElement.GetNullableDouble("./DayTime/HeatingSetpointATG");
            deviceData.TemperatureSetpointRiseNightHeating = vavElement.GetNullableDouble("./NightTime/HeatingSetpointATG");
            deviceData.TemperatureSetpointRiseDayCooling = vavElement.GetNullableDouble("./DayTime/CoolingSetpointATG");
            deviceData.TemperatureSetpointRiseNightCooling = vavElement.GetNullableDouble("./NightTime/CoolingSetpointATG");
        }

        /// <summary>
        /// Temperature and CO2 together give TemperatureAndCarbonDioxide. Temperature alone gives
        /// Temperature, and CO2 alone gives CarbonDioxide. Neither gives null, so VavControl is
        /// left unset.
        /// </summary>
        private static VavControl? GetVavControl(bool hasTemperatureControl, bool hasCarbonDioxideControl)
        {
            if (hasTemperatureControl)
            {
                return hasCarbonDioxideControl ? VavControl.TemperatureAndCarbonDioxide : VavControl.Temperature;
            }

            if (hasCarbonDioxideControl)
            {
                return VavControl.CarbonDioxide;
            }

            return null;
        }
    }
}

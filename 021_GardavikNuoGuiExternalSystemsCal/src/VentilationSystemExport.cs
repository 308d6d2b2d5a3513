/*
 * Writes one air handling unit as a "VentilationSystem" XML element for a heat loss calculation
 * engine. The Id comes from UniqueNumbers, the description is the cleaned unit name, and the type
 * is mapped to a numeric code. Fan heat gain, heating coil, heat recovery and night setback are
 * written only when the unit has mechanical air supply. Inside that block further elements depend
 * on the preceding flags, and every flag is written as 1 or 0. Each enum mapper throws
 * ArgumentOutOfRangeException for a value it does not list, so an unmapped enum member stops the
 * export.
 */
using System;
using System.Xml.Linq;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    internal class VentilationSystemExport
    {
        private readonly UniqueNumbers? _uniqueNumbers;
        private readonly Ahu _ahu;
        /// <summary>
        /// Used only to work out the supply temperature when the heating coil is present and
        /// regulation is not on return air.
        /// </summary>
        private readonly AirTemperature _designOutsideTemperature;

        public VentilationSystemExport(UniqueNumbers? uniqueNumbers, Ahu ahu, AirTemperature designOutsideTemperature)
        {
            _uniqueNumbers = uniqueNumbers;
            _ahu = ahu;
            this._designOutsideTemperature = designOutsideTemperature;
        }

        public XElement GetVentilationSystemSection()
        {
            XElement xVentilationSystem = new XElement("VentilationSystem");
            // The Id element carries the number UniqueNumbers gives this AHU, not an index local
            // to this export.
            int uniqueAhuNumber = _uniqueNumbers.GetUniqueAhuNumber(_ahu);

            xVentilationSystem.Add(new XElement("Id", uniqueAhuNumber));
            xVentilationSystem.Add(new XElement("Description", FormattedWriter.CleanText(_ahu.Name)));

            var ahuData = _ahu.Data;
            var ventilationSystemType = ahuData.VentilationSystemType;
            xVentilationSystem.Add(new XElement("Type", GetVentilationSystem(ventilationSystemType)));

            // Without mechanical supply the element holds only Id, Description and Type.
            if (ahuData.HasMechanicalAirSupply)
            {
                var airTemperatureRise = ahuData.FansSystem.SupplyFans.AirTemperatureRise;
                // The raw Value of the supply fans' temperature rise is written, in whatever unit
                // the quantity holds.
                xVentilationSystem.Add(new XElement("HeatGainVentilator", airTemperatureRise.Value));

                var hasHeatingCoil = ahuData.HasHeatingCoil;
                xVentilationSystem.Add(new XElement("HeatingCoil", GetIntFromBool(hasHeatingCoil)));

                // SupplyTemperature appears only when HeatingCoil was written as 1.
                if (hasHeatingCoil)
                {
                    AirTemperature supplyTemperature = GetSupplyTemperature(ahuData, _designOutsideTemperature);
                    xVentilationSystem.Add(new XElement("SupplyTemperature", supplyTemperature.Value));
                }

                var hasHeatRecovery = ahuData.HasHeatRecovery;
                xVentilationSystem.Add(new XElement("HeatRecovery", GetIntFromBool(hasHeatRecovery)));

                if (hasHeatRecovery)
                {
                    var heatRecovery = ahuData.HeatRecovery;
                    var heatRecoveryType = GetHeatRecoveryType(heatRecovery.Type);
                    xVentilationSystem.Add(new XElement("TypeOfWTW", heatRecoveryType));
                    {
                        var frostProtectionType = heatRecovery.FrostProtectionType;
                        xVentilationSystem.Add(new XElement("FrostProtectionWTW", GetFrostProtectionType(frostProtectionType)));

                        // These two types map to codes 2 and 3; only they get a preheating
                        // temperature.
                        if (frostProtectionType == FrostProtectionType.OutsideAirPreheating ||
                            frostProtectionType == FrostProtectionType.OutsideAirPreheatingByRecirculation)
                        {
                            xVentilationSystem.Add(new XElement("TemperatureAfterPreheating", heatRecovery.TemperatureAfterPreheating.Value));
                        }
                    }

                    // ThermalEfficiency appears only when HasCustomThermalEfficiency is 1.
                    var hasThermalEfficiency = heatRecovery.HasThermalEfficiency;
                    xVentilationSystem.Add(new XElement("HasCustomThermalEfficiency", GetIntFromBool(hasThermalEfficiency)));
                    if (hasThermalEfficiency)
                    {
                        var efficiency = heatRecovery.Efficiency;
                        xVentilationSystem.Add(new XElement("ThermalEfficiency", efficiency.Value));
                    }
                    // Written for every unit with heat recovery, whether or not a custom
                    // efficiency was given.
                    xVentilationSystem.Add(new XElement("DissipationInCOP", GetIntFromBool(heatRecovery.EfficiencyContainsFanDissipation)));
                }

                var hasVentilationNightSetback = ahuData.HasVentilationNightSetback;
                xVentilationSystem.Add(new XElement("NightSetback", GetIntFromBool(hasVentilationNightSetback)));
            }

            return xVentilationSystem;
        }

        /// <summary>
        /// Maps the ventilation type to the engine's numeric code (C 1 through X 5); an unmapped
        /// value throws rather than writing an unknown code.
        /// </summary>
        private static int GetVentilationSystem(VentilationSystemType ventilationSystemType)
        {
            switch (ventilationSystemType)
            {
                case VentilationSystemType.C:
                    return 1;
                case VentilationSystemType.B:
                    return 2;
                case VentilationSystemType.D:
                    return 3;
                case VentilationSystemType.A:
                    return 4;
                case VentilationSystemType.X:
                    return 5;
                default:
                    throw new ArgumentOutOfRangeException(nameof(ventilationSystemType), ventilationSystemType, null);
            }
        }

        /// <summary>
        /// When regulation is not on return air, the supply temperature is the daytime outlet
        /// temperature at the design outside temperature. Otherwise it is the maximum of the day
        /// return-temperature curve, and the outside temperature is ignored.
        /// </summary>
        private static AirTemperature GetSupplyTemperature(DomainModel.ProjectModel.EmissionModel.AhuData ahuData, AirTemperature designOutsideTemperature)
        {
            if (!ahuData.IsRegulationOnReturnAir)
            {
                return ahuData.AirDistribution.DistributionTemperature.GetOutletTemperature(designOutsideTemperature, DomainModel.ProjectModel.TimeOfDayType.Day);
            }
            return ahuData.AirDistribution.DistributionTemperature.GetMaxReturnTemperatureCurveDay;
        }

        /// <summary>
        /// The plate, cross flow, tube and counter flow exchangers share code 1, so the engine
        /// cannot tell them apart.
        /// </summary>
        private static int GetHeatRecoveryType(HeatRecoveryType heatRecoveryType)
        {
            switch (heatRecoveryType)
            {
                case HeatRecoveryType.PlateHeatExchanger:
                case HeatRecoveryType.CrossFlowHeatExchanger:
                case HeatRecoveryType.TubeHeatExchanger:
                case HeatRecoveryType.CounterFlowHeatExchangerAluminium:
                case HeatRecoveryType.CounterFlowHeatExchangerPlastic:
                    return 1;
                // Twin coil, heat pipe and heat pump share code 2; rotating and enthalpy
                // exchangers share code 3.
                case HeatRecoveryType.TwinCoilHeatExchanger:
                case HeatRecoveryType.HeatPipe:
                case HeatRecoveryType.HeatPump:
                    return 2;
                case HeatRecoveryType.RotatingHeatExchanger:
                case HeatRecoveryType.EnthalpyHeatExchanger:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(heatRecoveryType), heatRecoveryType, null);
            }
        }

        /// <summary>
        /// None maps to 0; the other four types map to codes 1 to 4 in the order listed.
        /// </summary>
        private static int GetFrostProtectionType(FrostProtectionType frostProtectionType)
        {
            switch (frostProtectionType)
            {
                case FrostProtectionType.None:
                    return 0;
                case FrostProtectionType.FanSpeedReduction:
                    return 1;
                case FrostProtectionType.OutsideAirPreheating:
                    return 2;
                case FrostProtectionType.OutsideAirPreheatingByRecirculation:
                    return 3;
                case FrostProtectionType.MixingWithIndoorAir:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException(nameof(frostProtectionType), frostProtectionType, null);
            }
        }

        /// <summary>
        /// No caller passes the optional arguments, so every flag is written as 1 for true and 0
        /// for false.
        /// </summary>
        private static int GetIntFromBool(bool value, int trueValue = 1, int falseValue = 0)
        {
            return value ? trueValue : falseValue;
        }
    }
}

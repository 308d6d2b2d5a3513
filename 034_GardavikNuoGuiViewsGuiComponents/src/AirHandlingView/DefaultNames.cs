/*
 * Supplies fixed string keys for the air handling view, one per property, each holding exactly its
 * own identifier text through nameof. Because the values are compile-time constants, each use in
 * this assembly is replaced by the literal string when compiled, and the values follow any rename
 * of a constant. The outer class only groups the nested PropertyNames class. Both are internal, so
 * no code outside this assembly can read these names. No constant carries state or needs any call
 * order.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
    /// <summary>
    /// Static and internal, it cannot be instantiated and is visible only inside this assembly; its
    /// sole member is the nested name class below.
    /// </summary>
    internal static class DefaultNames
    {
        /// <summary>
        /// Constants are listed in ordinal alphabetical order of their identifiers, and keeping new
        /// entries in that order lets a name be found by scanning. Every value is distinct, because
        /// two constants with the same identifier would not compile.
        /// </summary>
        internal static class PropertyNames
        {
            /// <summary>
            /// nameof yields the bare identifier, so the value here is exactly the text
            /// AirFlowFactor; renaming the constant changes the string, and any comparison against
            /// the old text stops matching.
            /// </summary>
            public const string AirFlowFactor = nameof(AirFlowFactor);
            public const string AirFlowReductionPercentage = nameof(AirFlowReductionPercentage);
            public const string AirInletRelativeHumidity = nameof(AirInletRelativeHumidity);
            public const string AirInletTemperature = nameof(AirInletTemperature);
            public const string AirOutletRelativeHumidity = nameof(AirOutletRelativeHumidity);
            public const string AirOutletTemperature = nameof(AirOutletTemperature);
            public const string AirTemperatureRise = nameof(AirTemperatureRise);
            public const string AirTightnessClass = nameof(AirTightnessClass);
            /// <summary>
            /// String equality in .NET is case-sensitive by default, so the casing of each
            /// identifier, as in BypassBuildingSimulationType, is part of the value.
            /// </summary>
            public const string BypassBuildingSimulationType = nameof(BypassBuildingSimulationType);
            public const string BypassFactorCooling = nameof(BypassFactorCooling);
            public const string BypassType = nameof(BypassType);
            public const string Colour = nameof(Colour);
            public const string ConstantAirTemperatureDay = nameof(ConstantAirTemperatureDay);
            public const string ConstantAirTemperatureNight = nameof(ConstantAirTemperatureNight);
            public const string ControlSystemCorrectionFactor = nameof(ControlSystemCorrectionFactor);
            public const string ControlType = nameof(ControlType);
            public const string Description = nameof(Description);
            /// <summary>
            /// Long identifiers are not shortened: the value is the full text
            /// DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, character for
            /// character.
            /// </summary>
            public const string DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling = nameof(DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling);
            public const string DistributionNet = nameof(DistributionNet);
            public const string Efficiency = nameof(Efficiency);
            /// <summary>
            /// EfficiencyContainsFanDissipation sorts before EfficiencyCorrection because, after
            /// the shared prefix EfficiencyCo, n comes before r.
            /// </summary>
            public const string EfficiencyContainsFanDissipation = nameof(EfficiencyContainsFanDissipation);
            public const string EfficiencyCorrection = nameof(EfficiencyCorrection);
            public const string FlowRateReductionFactor = nameof(FlowRateReductionFactor);
            public const string FrostProtectionType = nameof(FrostProtectionType);
            /// <summary>
            /// The names from here to HasVentilationNightSetback all start with Has; they sit
            /// together only because of the alphabetical order, not because the code groups them.
            /// </summary>
            public const string HasAdiabaticCooling = nameof(HasAdiabaticCooling);
            public const string HasAirDucts = nameof(HasAirDucts);
            public const string HasConstantVolumeControl = nameof(HasConstantVolumeControl);
            public const string HasCoolingCoil = nameof(HasCoolingCoil);
            public const string HasDefaultAirTemperatureRise = nameof(HasDefaultAirTemperatureRise);
            public const string HasDefaultControlSettings = nameof(HasDefaultControlSettings);
            public const string HasDefaultSpecification = nameof(HasDefaultSpecification);
            public const string HasDehumidification = nameof(HasDehumidification);
            public const string HasEquivalenceVentilation = nameof(HasEquivalenceVentilation);
            public const string HasFlowReductionControl = nameof(HasFlowReductionControl);
            public const string HasHeatRecovery = nameof(HasHeatRecovery);
            public const string HasHeatingCoil = nameof(HasHeatingCoil);
            public const string HasHumidification = nameof(HasHumidification);
            public const string HasHumidityRecovery = nameof(HasHumidityRecovery);
            public const string HasLocalExhaust = nameof(HasLocalExhaust);
            public const string HasMechanicalAirExhaust = nameof(HasMechanicalAirExhaust);
            public const string HasMechanicalAirSupply = nameof(HasMechanicalAirSupply);
            public const string HasMoistureEfficiency = nameof(HasMoistureEfficiency);
            public const string HasNightCoolingControl = nameof(HasNightCoolingControl);
            public const string HasNightHeatingControl = nameof(HasNightHeatingControl);
            public const string HasRecirculation = nameof(HasRecirculation);
            public const string HasThermalEfficiency = nameof(HasThermalEfficiency);
            public const string HasUserDefinedEfficiencyCorrection = nameof(HasUserDefinedEfficiencyCorrection);
            public const string HasVentilationNightSetback = nameof(HasVentilationNightSetback);
            /// <summary>
            /// InCombinationWithNaturalSupply precedes the IndoorTemperature names since ordinal
            /// comparison puts uppercase C before lowercase d.
            /// </summary>
            public const string InCombinationWithNaturalSupply = nameof(InCombinationWithNaturalSupply);
            public const string IndoorTemperatureForNightCoolingOff = nameof(IndoorTemperatureForNightCoolingOff);
            public const string IndoorTemperatureForNightCoolingOn = nameof(IndoorTemperatureForNightCoolingOn);
            public const string IndoorTemperatureForNightHeatingOff = nameof(IndoorTemperatureForNightHeatingOff);
            public const string IndoorTemperatureForNightHeatingOn = nameof(IndoorTemperatureForNightHeatingOn);
            public const string IsDecentralized = nameof(IsDecentralized);
            public const string IsInsideBuilding = nameof(IsInsideBuilding);
            public const string IsInsulated = nameof(IsInsulated);
            public const string IsSupplyIsolated = nameof(IsSupplyIsolated);
            public const string LowerOutdoorTemperatureBypass = nameof(LowerOutdoorTemperatureBypass);
            public const string MaximumOutsideAirTemperatureForMinimumOutsideAir = nameof(MaximumOutsideAirTemperatureForMinimumOutsideAir);
            public const string MinimumOutsideAirPercentage = nameof(MinimumOutsideAirPercentage);
            public const string MinimumOutsideTemperatureForNightCooling = nameof(MinimumOutsideTemperatureForNightCooling);
            public const string MinimumRoomFlowReductionPercentage = nameof(MinimumRoomFlowReductionPercentage);
            public const string MoistureEfficiency = nameof(MoistureEfficiency);
            public const string MotorType = nameof(MotorType);
            public const string Name = nameof(Name);
            /// <summary>
            /// NumSettingModes comes before NumberOfFans because ordinal ordering compares
            /// character codes, and uppercase S is lower than lowercase b.
            /// </summary>
            public const string NumSettingModes = nameof(NumSettingModes);
            public const string NumberOfFans = nameof(NumberOfFans);
            public const string OperationSchedule = nameof(OperationSchedule);
            public const string OutletAirTemperatureType = nameof(OutletAirTemperatureType);
            public const string Power = nameof(Power);
            public const string PowerIsUnlimited = nameof(PowerIsUnlimited);
            public const string RelativeHumiditySetpoint = nameof(RelativeHumiditySetpoint);
            public const string Structure = nameof(Structure);
            public const string SupplyLength = nameof(SupplyLength);
            public const string TemperatureAfterPreheating = nameof(TemperatureAfterPreheating);
            public const string TemperatureAfterRecovery = nameof(TemperatureAfterRecovery);
            /// <summary>
            /// nameof(Type) returns just the identifier Type; it gives the same text whether the
            /// name binds to this constant or to System.Type, so the value is always Type.
            /// </summary>
            public const string Type = nameof(Type);
            public const string UpperOutdoorTemperatureBypass = nameof(UpperOutdoorTemperatureBypass);
            /// <summary>
            /// The AsString suffix is part of the value, so this key is
            /// VentilationControlTypeAsString and not VentilationControlType.
            /// </summary>
            public const string VentilationControlTypeAsString = nameof(VentilationControlTypeAsString);
            public const string VentilationControlTypeForMechanicalAllSystems = nameof(VentilationControlTypeForMechanicalAllSystems);
            public const string VentilationControlTypeForNaturalSupplySystemA = nameof(VentilationControlTypeForNaturalSupplySystemA);
            public const string VentilationControlTypeForNaturalSupplySystemC = nameof(VentilationControlTypeForNaturalSupplySystemC);
            public const string VentilationSystemTypeAsString = nameof(VentilationSystemTypeAsString);
            public const string WaterReturnTemperature = nameof(WaterReturnTemperature);
            /// <summary>
            /// Like the rest, this value carries no unit or type information; it is only the
            /// identifier text WaterSupplyTemperature.
            /// </summary>
            public const string WaterSupplyTemperature = nameof(WaterSupplyTemperature);
        }
    }
}

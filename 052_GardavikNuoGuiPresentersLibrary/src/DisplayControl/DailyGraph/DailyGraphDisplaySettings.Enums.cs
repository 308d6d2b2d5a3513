/*
 * Defines the option sets of the daily result graph: which series to draw, at which level, on
 * which vertical-axis layer and whether one object or several are shown. Every member meant for
 * the user carries a DataAnnotations Display attribute whose Name is a resource key.
 * DisplayAttribute.GetName reads the static property of that name on ResultsDailyGraphResources,
 * so keys and resource property names must match. The level and the setting type combine into
 * ExtendedDailyGraphLevel, whose implicit numbers follow level times two plus setting. Every enum
 * here has a member at 0, so an unset field holds that first member.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.DomainModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph
{
    #region enum DailyGraphLevelType

    /// <summary>
    /// Combines a daily graph level with the Standard or Compare setting; it has no Display
    /// attributes, so it is not meant for the user interface.
    /// </summary>
    public enum ExtendedDailyGraphLevel
    {
        /// <summary>
        /// With implicit numbering these run 0 to 5 and Building is 6. That equals level*2+setting,
        /// with Room 0, DistributionNet 1, Ahu 2 and Standard 0, Compare 1. For example, Ahu (2)
        /// with Compare (1) gives 5, AhuCompare. Inserting or reordering members shifts these
        /// numbers.
        /// </summary>
        RoomStandard,
        RoomCompare,
        DistributionNetStandard,
        DistributionNetCompare,
        AhuStandard,
        AhuCompare,
        /// <summary>
        /// Building has no Compare variant.
        /// </summary>
        Building
    }

    #endregion

    #region enum DailyGraphDataType

    /// <summary>
    /// Series that a daily graph can show; the values are explicit and should stay fixed, since
    /// settings may store them as numbers.
    /// </summary>
    public enum ResultsDailyGraphDataType
    {
        /// <summary>
        /// None has no Display attribute, so it has no shown caption.
        /// </summary>
        None = 0,

        /// <summary>
        /// When ResourceType is set and no static property named by Name exists on it,
        /// DisplayAttribute.GetName throws InvalidOperationException instead of falling back to the
        /// member name, so renaming a resource key breaks this caption.
        /// </summary>
        [Display(Name = "OutsideTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        OutsideTemperature = 1,

        [Display(Name = "AirTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        AirTemperature = 2,

        [Display(Name = "ComfortTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        ComfortTemperature = 3,

        [Display(Name = "SupplyAirTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        SupplyAirTemperature = 4,

        [Display(Name = "WaterTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        WaterTemperature = 5,

        [Display(Name = "DesiredWaterTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        DesiredWaterTemperature = 6,

        [Display(Name = "ReturnWaterTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        ReturnWaterTemperature = 7,

        [Display(Name = "LocalCoolingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        LocalCooling = 8,

        /// <summary>
        /// Cooling and heating order their members differently. Cooling runs local 8, group 9,
        /// devices 10 and 11, central supply 12, central 13, total 14. Heating runs local 15, total
        /// 16, group 17, devices 18 and 19, central supply 20, central 21. Sorting by value
        /// therefore puts the cooling total last but the heating total second.
        /// </summary>
        [Display(Name = "LocalCoolingDevicesCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        LocalCoolingDevices = 9,

        /// <summary>
        /// Device 1 and 2 are single devices and LocalCoolingDevices is their group; heating uses
        /// the same pattern at 17 to 19.
        /// </summary>
        [Display(Name = "LocalCoolingDevice1Caption", ResourceType = typeof(ResultsDailyGraphResources))]
        LocalCoolingDevice1 = 10,

        [Display(Name = "LocalCoolingDevice2Caption", ResourceType = typeof(ResultsDailyGraphResources))]
        LocalCoolingDevice2 = 11,

        [Display(Name = "CentralCoolingSupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        CentralCoolingSupply = 12,

        [Display(Name = "CentralCoolingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        CentralCooling = 13,

        [Display(Name = "TotalCoolingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        TotalCooling = 14,

        [Display(Name = "LocalHeatingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        LocalHeating = 15,

        [Display(Name = "TotalHeatingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        TotalHeating = 16,

        [Display(Name = "LocalHeatingDevicesCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        LocalHeatingDevices = 17,

        [Display(Name = "LocalHeatingDevice1Caption", ResourceType = typeof(ResultsDailyGraphResources))]
        LocalHeatingDevice1 = 18,

        [Display(Name = "LocalHeatingDevice2Caption", ResourceType = typeof(ResultsDailyGraphResources))]
        LocalHeatingDevice2 = 19,

        [Display(Name = "CentralHeatingSupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        CentralHeatingSupply = 20,

        [Display(Name = "CentralHeatingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        CentralHeating = 21,

        /// <summary>
        /// SolarGain is its own series, separate from SolarEnergyGenerated at 51.
        /// </summary>
        [Display(Name = "SolarGainCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        SolarGain = 22,

        /// <summary>
        /// The internal load total comes first, followed by its three parts at 24 to 26: persons,
        /// devices and lighting.
        /// </summary>
        [Display(Name = "InternalHeatingLoadCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        InternalHeatingLoad = 23,

        [Display(Name = "InternalHeatingLoadPersonsCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        InternalHeatingLoadPersons = 24,

        [Display(Name = "InternalHeatingLoadDevicesCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        InternalHeatingLoadDevices = 25,

        [Display(Name = "InternalHeatingLoadLightingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        InternalHeatingLoadLighting = 26,

        /// <summary>
        /// This value lies numerically apart from AirTemperature (2) and SupplyAirTemperature (4),
        /// so a contiguous range of values does not collect all air temperatures.
        /// </summary>
        [Display(Name = "ReturnAirTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        ReturnAirTemperature = 27,

        /// <summary>
        /// Air handling energy series start here, with totals in front of their parts: heating 28
        /// to 31, cooling 32 to 36, fans 37 to 39.
        /// </summary>
        [Display(Name = "TotalEnergyHeatingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        TotalEnergyHeating = 28,

        /// <summary>
        /// The parts of the heating total at 29 to 31 are heating coil, humidifier and
        /// dehumidifier.
        /// </summary>
        [Display(Name = "HeatingCoilHeatSupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        HeatingCoilHeatSupply = 29,

        [Display(Name = "HumidifierHeatSupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        HumidifierHeatSupply = 30,

        [Display(Name = "DehumidifierHeatSupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        DehumidifierHeatSupply = 31,

        /// <summary>
        /// The cooling parts split into sensible and latent, first for the coil (33, 34), then for
        /// the dehumidifier (35, 36).
        /// </summary>
        [Display(Name = "TotalEnergyCoolingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        TotalEnergyCooling = 32,

        [Display(Name = "CoolingCoilColdSupplySensibleCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        CoolingCoilColdSupplySensible = 33,

        [Display(Name = "CoolingCoilColdSupplyLatentCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        CoolingCoilColdSupplyLatent = 34,

        [Display(Name = "DehumidifierColdSupplySensibleCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        DehumidifierColdSupplySensible = 35,

        [Display(Name = "DehumidifierColdSupplyLatentCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        DehumidifierColdSupplyLatent = 36,

        [Display(Name = "TotalFanEnergyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        TotalFanEnergy = 37,

        [Display(Name = "FanEnergySupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        FanEnergySupply = 38,

        [Display(Name = "FanEnergyDrainCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        FanEnergyDrain = 39,

        /// <summary>
        /// This shares its name with ResultsDailyGraphLayerType.Pmv, whose value is 7. Casting
        /// between the two enums by number would not map one Pmv to the other.
        /// </summary>
        [Display(Name = "PmvCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        Pmv = 40,

        [Display(Name = "RelativeAirHumidityCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        RelativeAirHumidity = 41,

        [Display(Name = "Co2ConcentrationCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        Co2Concentration = 42,

        [Display(Name = "BlindsCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        Blinds = 43,

        [Display(Name = "MechanicalSupplyVentilationCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        MechanicalSupplyVentilation = 44,

        [Display(Name = "MechanicalExhaustVentilationCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        MechanicalExhaustVentilation = 45,

        [Display(Name = "NaturalVentilationSupplyFlowRateCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        NaturalVentilationSupplyFlowRate = 46,

        [Display(Name = "FloorTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        FloorTemperature = 47,

        /// <summary>
        /// This is a separate series with its own value and caption key, distinct from
        /// SupplyAirTemperature (4).
        /// </summary>
        [Display(Name = "SupplyAirTemperatureCurveCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        SupplyAirTemperatureCurve = 48,

        /// <summary>
        /// Before and after form a pair at 49 and 50 with separate captions.
        /// </summary>
        [Display(Name = "AbsoluteHumidityBeforeAhuCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        AbsoluteHumidityBeforeAhu = 49,

        [Display(Name = "AbsoluteHumidityAfterAhuCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        AbsoluteHumidityAfterAhu = 50,

        /// <summary>
        /// New series are appended with the next number; values run continuously up to 54.
        /// </summary>
        [Display(Name = "SolarEnergyGeneratedCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        SolarEnergyGenerated = 51,
        /// <summary>
        /// The three PCM series occupy 52 to 54: emission, absorption and molten share.
        /// </summary>
        [Display(Name = "HeatEmissionByPcmCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        HeatEmissionByPcm = 52,

        [Display(Name = "HeatAbsorptionByPcmCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        HeatAbsorptionByPcm = 53,

        [Display(Name = "MoltenPcmPercentageCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        MoltenPcmPercentage = 54
    }

    #endregion

    #region enum DailyGraphLevelType

    /// <summary>
    /// Level the daily graph reports on; together with GraphicsSettingType it corresponds to
    /// ExtendedDailyGraphLevel.
    /// </summary>
    public enum ResultsDailyGraphLevelType
    {
        /// <summary>
        /// Room is 0 and so the default level. The keys here have no Caption suffix, unlike those
        /// of the data types.
        /// </summary>
        [Display(Name = "Room", ResourceType = typeof(ResultsDailyGraphResources))]
        Room = 0,

        [Display(Name = "DistributionNet", ResourceType = typeof(ResultsDailyGraphResources))]
        DistributionNet = 1,

        [Display(Name = "Ahu", ResourceType = typeof(ResultsDailyGraphResources))]
        Ahu = 2,

        /// <summary>
        /// Building is 3, and 3*2+0 gives 6, ExtendedDailyGraphLevel.Building. With Compare the
        /// formula would give 7, which no member holds.
        /// </summary>
        [Display(Name = "Building", ResourceType = typeof(ResultsDailyGraphResources))]
        Building = 3
    }

    #endregion

    #region enum DailyGraphLayerType

    /// <summary>
    /// The layer sets the unit of the vertical axis, so the chosen data types should fit the layer.
    /// </summary>
    public enum ResultsDailyGraphLayerType
    {
        /// <summary>
        /// Values run 0 to 7 without gaps. Temperature, at 0, is the default layer.
        /// </summary>
        [Display(Name = "Temperature", ResourceType = typeof(ResultsDailyGraphResources))]
        Temperature = 0,

        [Display(Name = "Energy", ResourceType = typeof(ResultsDailyGraphResources))]
        Energy = 1,

        [Display(Name = "Percentage", ResourceType = typeof(ResultsDailyGraphResources))]
        Percentage = 2,

        [Display(Name = "Concentration", ResourceType = typeof(ResultsDailyGraphResources))]
        Concentration = 3,

        [Display(Name = "OnOff", ResourceType = typeof(ResultsDailyGraphResources))]
        OnOff = 4,

        [Display(Name = "FlowRate", ResourceType = typeof(ResultsDailyGraphResources))]
        FlowRate = 5,

        [Display(Name = "Humidity", ResourceType = typeof(ResultsDailyGraphResources))]
        Humidity = 6,

        [Display(Name = "Pmv", ResourceType = typeof(ResultsDailyGraphResources))]
        Pmv = 7
    }

    #endregion

    #region enum GraphicsSettingType

    /// <summary>
    /// Standard shows one object; Compare sets several side by side, as named in
    /// ExtendedDailyGraphLevel.
    /// </summary>
    public enum GraphicsSettingType
    {
        /// <summary>
        /// Standard is 0, so a default setting with the default level Room gives 0, RoomStandard.
        /// </summary>
        [Display(Name = "Standard", ResourceType = typeof(ResultsDailyGraphResources))]
        Standard = 0,

        /// <summary>
        /// Compare is 1 and adds one to the extended value of each level: RoomCompare 1,
        /// DistributionNetCompare 3, AhuCompare 5.
        /// </summary>
        [Display(Name = "Compare", ResourceType = typeof(ResultsDailyGraphResources))]
        Compare = 1
        
    }

    #endregion
}

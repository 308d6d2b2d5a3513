using System.ComponentModel.DataAnnotations;

// ReSharper disable once CheckNamespace


namespace Gardavik.Plugin.HostModules.HostEmissionModule
{
  ///<summary>
  /// A list of supported heating emission device types. Code adapted from SAP Appendix U Table U12.
  ///</summary>
  public enum EmissionDeviceHeatingType
  {
    /// <summary>
    /// Local electric heaters
    /// </summary>
    [Display(Name = "LocalElectricalHeating", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    LocalElectricalHeating,

    /// <summary>
    /// Local gas heaters
    /// </summary>
    [Display(Name = "LocalGasHeating", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    LocalGasHeating,

    /// <summary>
    /// Local oil heaters
    /// </summary>
    [Display(Name = "LocalOilHeating", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    LocalOilHeating,

    /// <summary>
    /// Local warm air heaters
    /// </summary>
    [Display(Name = "LocalAirHeating", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    LocalAirHeating,

    /// <summary>
    /// Decentralized heating with water radiators
    /// </summary>
    [Display(Name = "Radiator", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Radiator,

    /// <summary>
    /// External radiant heating ceiling
    /// </summary>
    [Display(Name = "RadiantHeatingCeiling", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    RadiantHeatingCeiling,

    /// <summary>
    /// External radiant heating panel
    /// </summary>
    [Display(Name = "RadiantHeatingPanel", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    RadiantHeatingPanel,

    /// <summary>
    /// External high temperature radiant heater, gas infrared
    /// </summary>
    [Display(Name = "RadiantHeaterForHighSpaces", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    RadiantHeaterForHighSpaces,

    /// <summary>
    /// Heated ceiling
    /// </summary>
    [Display(Name = "HeatedCeiling", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    HeatedCeiling,

    /// <summary>
    /// Floor heating
    /// </summary>
    [Display(Name = "FloorHeating", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    FloorHeating,

    /// <summary>
    /// Floor heating, delivered water temperature as needed, but at least 27 degree Celsius
    /// </summary>
    [Display(Name = "FloorHeatingBelow27", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    FloorHeatingBelow27,

    /// <summary>
    /// Wall heating
    /// </summary>
    [Display(Name = "WallHeating", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    WallHeating,

    /// <summary>
    /// TABS ceiling
    /// </summary>
    [Display(Name = "ThermalActiveCeiling", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    ThermalActiveCeiling,

    /// <summary>
    /// TABS floor
    /// </summary>
    [Display(Name = "ThermalActiveFloor", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    ThermalActiveFloor,

    /// <summary>
    /// Two pipe fan coil unit
    /// </summary>
    [Display(Name = "TwoPipeFancoilUnit", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    TwoPipeFancoilUnit,

    /// <summary>
    /// Two pipe induction unit
    /// </summary>
    [Display(Name = "TwoPipeInductionUnit", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    TwoPipeInductionUnit,

    /// <summary>
    /// Single split unit
    /// </summary>
    [Display(Name = "SinglesplitUnit", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    SinglesplitUnit,

    /// <summary>
    /// Multi split unit
    /// </summary>
    [Display(Name = "MultisplitUnit", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    MultisplitUnit,

    /// <summary>
    /// Biomass system
    /// </summary>
    [Display(Name = "LocalBiomassDevice", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    LocalBiomassDevice,

    /// <summary>
    /// Infrared heating wall
    /// </summary>
    [Display(Name = "LocalInfraredHeatingWall", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    LocalInfraredHeatingWall,

    /// <summary>
    /// Infrared heating ceiling
    /// </summary>
    [Display(Name = "LocalInfraredHeatingCeiling", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    LocalInfraredHeatingCeiling,

    /// <summary>
    /// All electric system, heated and chilled ceiling
    /// </summary>
    [Display(Name = "HeatedAndChilledCeiling", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    HeatedAndChilledCeiling,

    /// <summary>
    /// All electric system, four pipe climate ceiling
    /// </summary>
    [Display(Name = "FourPipeClimateCeiling", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    FourPipeClimateCeiling,

    /// <summary>
    /// Four pipe fan coil unit
    /// </summary>
    [Display(Name = "FourPipeFancoilUnit", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    FourPipeFancoilUnit,

    /// <summary>
    /// Four pipe induction ceiling
    /// </summary>
    [Display(Name = "FourPipeInductionUnit", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    FourPipeInductionUnit
  }
}

using System.ComponentModel.DataAnnotations;

// ReSharper disable once CheckNamespace

namespace Gardavik.Plugin.HostModules.HostEmissionModule
{
  ///<summary>
  /// A list of supported cooling emission device types. Code adapted from SAP Appendix U Table U10.
  ///</summary>
  public enum EmissionDeviceCoolingType
  {
    /// <summary>
    /// Chilled ceiling
    /// </summary>
    [Display(Name = "ChilledCeiling", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    ChilledCeiling,

    /// <summary>
    /// Floor cooling
    /// </summary>
    [Display(Name = "FloorCooling", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    FloorCooling,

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
    /// Direct expansion unit
    /// </summary>
    [Display(Name = "DxCooling", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    DxCooling,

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

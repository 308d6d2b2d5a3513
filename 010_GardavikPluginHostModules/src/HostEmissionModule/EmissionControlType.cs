using System.ComponentModel.DataAnnotations;

// ReSharper disable once CheckNamespace

namespace Gardavik.Plugin.HostModules.HostEmissionModule
{
  ///<summary>
  /// A list of supported emission control types. Code adapted from SAP Appendix U Table U16. Code names are modified to
  /// make it easier for users to understand.
  ///</summary>
  public enum EmissionControlType
  {
    /// <summary>
    /// Air temperature for classes A, B and C
    /// </summary>
    [Display(Name = "AirTemperature", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    AirTemperature,

    /// <summary>
    /// Comfort temperature
    /// </summary>
    [Display(Name = "ComfortTemperature", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    ComfortTemperature,

    /// <summary>
    /// Adaptive temperature limits of Class A of alpha weighted exterior air temperature
    /// </summary>
    [Display(Name = "AdaptiveTemperatureLimitsClassAForAlpha", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    AdaptiveTemperatureLimitsClassAForAlpha,

    /// <summary>
    /// Adaptive temperature limits of Class C of alpha weighted exterior air temperature
    /// </summary>
    [Display(Name = "AdaptiveTemperatureLimitsClassCForAlpha", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    AdaptiveTemperatureLimitsClassCForAlpha,

    /// <summary>
    /// Adaptive temperature limits of Class D of alpha weighted exterior air temperature
    /// </summary>
    [Display(Name = "AdaptiveTemperatureLimitsClassDForAlpha", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    AdaptiveTemperatureLimitsClassDForAlpha,

    /// <summary>
    /// Adaptive temperature limits of Class A of beta weighted exterior air temperature
    /// </summary>
    [Display(Name = "AdaptiveTemperatureLimitsClassAForBeta", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    AdaptiveTemperatureLimitsClassAForBeta,

    /// <summary>
    /// Adaptive temperature limits of Class C of beta weighted exterior air temperature
    /// </summary>
    [Display(Name = "AdaptiveTemperatureLimitsClassCForBeta", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    AdaptiveTemperatureLimitsClassCForBeta,

    /// <summary>
    /// Adaptive temperature limits of Class D of beta weighted exterior air temperature
    /// </summary>
    [Display(Name = "AdaptiveTemperatureLimitsClassDForBeta", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    AdaptiveTemperatureLimitsClassDForBeta
  }
}

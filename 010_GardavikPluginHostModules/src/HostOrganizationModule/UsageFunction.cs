using System.ComponentModel.DataAnnotations;

// ReSharper disable once CheckNamespace
//ReSharper disable UnusedMember.Global

namespace Gardavik.Plugin.HostModules.HostOrganizationModule
{
  ///<summary>
  /// A list of supported building usage functions. Code adapted from Appendix E Table E1. Code names are modified to
  /// make it easier for users to understand.
  ///</summary>
  public enum UsageFunction
  {
    /// <summary>
    /// Residential
    /// </summary>
    [Display(Name = "UsageFunctionResidential", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Residential,

    // Assembly - see below
    /// <summary>
    /// Assembly function with combined childcare activities
    /// </summary>
    [Display(Name = "UsageFunctionAssemblyChildcare", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    AssemblyChildcare,

    /// <summary>
    /// Assembly function with performances or exercise
    /// </summary>
    [Display(Name = "UsageFunctionAssemblyWatchingSports", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    AssemblyWatchingSports,

    /// <summary>
    /// All other assembly function that are not mentioned in this list
    /// </summary>
    [Display(Name = "UsageFunctionAssemblyOther", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    AssemblyOther,

    // Detention - see below
    /// <summary>
    /// Dentension function with full or part time day-and-night accommodation
    /// </summary>
    [Display(Name = "UsageFunctionDetentionFullOrPartTimeDayNightAccommodation", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    DetentionFullOrPartTimeDayNightAccommodation,

    /// <summary>
    /// Dentention function with visitors
    /// </summary>
    [Display(Name = "UsageFunctionDetentionVisitors", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    DetentionVisitors,

    /// <summary>
    /// All other dentention function that is not mentioned in this list
    /// </summary>
    [Display(Name = "UsageFunctionDetentionOther", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    DetentionOther,

    // Healthcare - see below
    /// <summary>
    /// Healthcare function for bedridden patients
    /// </summary>
    [Display(Name = "UsageFunctionHealthcareBedriddenPatients", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    HealthcareBedriddenPatients,

    /// <summary>
    /// All other healthcare function that is not mentioned in this list
    /// </summary>
    [Display(Name = "UsageFunctionHealthcareOther", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    HealthcareOther,

    /// <summary>
    /// Industrial function
    /// </summary>
    [Display(Name = "UsageFunctionIndustrial", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Industrial,

    /// <summary>
    /// Office
    /// </summary>
    [Display(Name = "UsageFunctionOffice", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Office,

    /// <summary>
    /// Hotel, boarding school, camping, etc
    /// </summary>
    [Display(Name = "UsageFunctionTemporaryAccommodation", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    TemporaryAccommodation,

    /// <summary>
    /// Education
    /// </summary>
    [Display(Name = "UsageFunctionEducation", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Education,

    /// <summary>
    /// Sports
    /// </summary>
    [Display(Name = "UsageFunctionSports", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Sports,

    /// <summary>
    /// Retail
    /// </summary>
    [Display(Name = "UsageFunctionRetail", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Retail,

    /// <summary>
    /// Other building functions that are not mentioned in this list
    /// </summary>
    [Display(Name = "UsageFunctionOther", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Other
  }
}

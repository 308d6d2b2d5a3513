using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  /// <summary>
  /// Heat loss orientations
  /// </summary>
  public enum Orientation
  {
    /// <summary>
    /// North
    /// </summary>
    [Display(Name = "North", ResourceType = typeof(PublicResources))]
    North,

    /// <summary>
    /// North - East
    /// </summary>
    [Display(Name = "North_East", ResourceType = typeof(PublicResources))]
    Northeast,

    /// <summary>
    /// East
    /// </summary>
    [Display(Name = "East", ResourceType = typeof(PublicResources))]
    East,

    /// <summary>
    /// South - East
    /// </summary>
    [Display(Name = "South_East", ResourceType = typeof(PublicResources))]
    Southeast,

    /// <summary>
    /// South
    /// </summary>
    [Display(Name = "South", ResourceType = typeof(PublicResources))]
    South,

    /// <summary>
    /// South - West
    /// </summary>
    [Display(Name = "South_West", ResourceType = typeof(PublicResources))]
    Southwest,

    /// <summary>
    /// West
    /// </summary>
    [Display(Name = "West", ResourceType = typeof(PublicResources))]
    West,

    /// <summary>
    /// North - West
    /// </summary>
    [Display(Name = "North_West", ResourceType = typeof(PublicResources))]
    Northwest
  }
}

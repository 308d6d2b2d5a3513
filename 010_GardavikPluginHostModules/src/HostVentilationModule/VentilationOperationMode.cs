// ReSharper disable once CheckNamespace

namespace Gardavik.Plugin.HostModules.HostVentilationModule
{
  /// <summary>
  /// The different operation modes for a ventilation system in NTA 8800
  /// </summary>
  public enum VentilationOperationMode
  {
    /// <summary>
    /// A general operation mode, most likely Day in climate zone Amsterdam
    /// </summary>
    General = 0,

    /// <summary>
    /// An operation mode for daytime hours
    /// </summary>
    Day = 1,

    /// <summary>
    /// An operation mode for night time hours with lower ventilation rates
    /// </summary>
    Night = 2,

    /// <summary>
    /// An operation mode for night time hours with ventilation according to the opening schedule of the windows
    /// </summary>
    NightConditional = 3
  }
}

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Elements.PluginHost
{
  /// <summary>
  /// Provides information about the internal framework components
  /// </summary>
  public interface INativeModuleInfoProvider
  {
    /// <summary>
    /// Gets basic static information about component's calculation modules.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Return values might differ in subsequent calls.")]
    IEnumerable<NativeModuleInfo> GetModules();
  }
}

/*
 * Declares a provider whose single method, GetModules, yields HostModuleInfo entries; each call
 * may return a different sequence.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Elements.PluginHost
{
  public interface IHostModuleInfoProvider
  {
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Return values might differ in subsequent calls.")]
    IEnumerable<HostModuleInfo> GetModules();
  }
}

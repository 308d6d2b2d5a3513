using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;
#pragma warning disable 618

namespace Gardavik.Elements.PluginHost
{
  /// <summary>
  /// Interface for native access to elements h37 calculations.
  /// </summary>
  public interface INativeAccess
  {
    /// <summary>
    /// Prepares and loads native components.
    /// </summary>
    /// <param name="dataContainer">DataContainer object to collect the results.</param>
    /// <param name="dataContainerContext">DataContainerContext object where the results shall be stored.</param>
    /// <param name="variant">The object is needed to avoid a complete reverse engeneering of all native code structures.</param>
    void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant = null);
  }
}

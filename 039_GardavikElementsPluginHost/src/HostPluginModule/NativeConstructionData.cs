using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.Plugin.Framework;

using Resources = Gardavik.Elements.PluginHost.Properties.Resources;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  /// <summary>
  /// Serializable class that exposes native methods as part of the plug-in framework.
  /// </summary>
  [Serializable]
  public class NativeConstructionData : INativeAccess
  {
    #region Constructor

    #endregion Constructor

    #region Properties, indexers

    /// <summary>
    /// Gets the construction data.
    /// </summary>
    /// <lib-guid>AE6D6FCB-D02F-47b8-A8FF-08AD8F83C3FA</lib-guid>
    public virtual NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionData Data => ((NamedItem<NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionData>)_construction).Data;

    #endregion

    #region Public/protected methods

    /// <summary>
    /// Non-serialized; after deserialization Data fails until Init rebinds a construction.
    /// </summary>
    [NonSerialized]
    private Construction _construction;

    /// <summary>
    /// Second-phase constructor.
    /// </summary>
    /// <param name="dataContainer">Parameter belongs to interface INativeAccess and will be ignored. Instead this DataContainer will be used.</param>
    /// <param name="dataContainerContext">Parameter belongs to interface INativeAccess and will be ignored.</param>
    public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
    {
      // Binding happens once; further calls return without looking at their arguments.
      if (_construction != null)
        return;

      // Containers that are null or not a Construction fail the check below.
      var construction = dataContainer as Construction;

      if (construction == null)
      {
        // The field stays null on failure, so Init can be called again with a valid container.
        throw new ArgumentException(Resources.DataContainerIsNotConstruction, "dataContainer");
      }
      else
      {
        _construction = construction;
      }
    }

    #endregion

    #region Overridden methods

    #endregion

    #region Methods used by database

    #endregion

    #region Static API

    #endregion
  }
}

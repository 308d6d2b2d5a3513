using System;
using System.Diagnostics.CodeAnalysis;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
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
  public class NativeConstructionLayerData : INativeAccess
  {
    #region Constructor

    #endregion

    #region Properties, indexers

    #endregion

    #region Public/protected methods

    /// <summary>
    /// Marked non-serialized so a serialized copy carries no reference to the live layer; after
    /// deserialization it is null until Init runs again, and GetMaterial would then fail.
    /// </summary>
    [NonSerialized]
    private ConstructionLayer _constructionLayer;

    /// <summary>
    /// Second-phase constructor.
    /// </summary>
    /// <param name="dataContainer">Parameter belongs to interface INativeAccess and will be ignored. Instead this DataContainer will be used.</param>
    /// <param name="dataContainerContext">Parameter belongs to interface INativeAccess and will be ignored.</param>
    /// <param name="variant">Parameter belongs to interface INativeAccess and will be ignored.</param>
    /// <exception cref="ArgumentException">if the plugin is not attached to a <see cref="ConstructionLayer"/>.</exception>
    public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
    {
      // Init runs once per instance: once a layer is bound, later calls return early and their
      // arguments are ignored, even a different container.
      if (_constructionLayer != null)
        return;

      // Only a ConstructionLayer container is accepted; null or any other container type gives
      // null here.
      var constructionLayer = dataContainer as ConstructionLayer;

      if (constructionLayer == null)
      {
        // Throwing leaves the field unset, so a later Init with a valid container can still bind
        // the instance.
        throw new ArgumentException(Resources.DataContainerIsNotConstructionLayer, "dataContainer");
      }
      else
      {
        _constructionLayer = constructionLayer;
      }
    }

    /// <summary>
    /// Gets the material.
    /// </summary>
    /// <lib-guid>CAF43333-CF82-42cf-AF97-5669BADF501A</lib-guid>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method might throw an exception")]
    public virtual Material GetMaterial()
    {
      // A layer without a material is reported as a diagnostic error naming the layer, so callers
      // never receive a null material.
      return _constructionLayer.Material ?? throw new DiagnosticException(ErrorKey.ConstructionLayerHasNoMaterial, _constructionLayer);
    }

    #endregion

    #region Overridden methods

    #endregion

    #region Methods used by database

    #endregion

    #region Static API

    #endregion
  }

  /// <summary>
  /// Hidden from the user interface; plug-ins use it only through the host module.
  /// </summary>
  [Visible(false)]
  public class NativeConstructionLayerDataAspectDefinition : AspectDefinition<NativeConstructionLayerData>
  {
    #region Overridden properties

    /// <lib-guid>1CF9605D-0625-47de-8B93-2BDB88CD3227</lib-guid>
    public override string Caption => Resources.ConstructionLayerData;

    /// <summary>
    /// Each call returns a new unbound instance; it stays unusable until Init binds it to a
    /// construction layer.
    /// </summary>
    protected override NativeConstructionLayerData CreateTypedAspectData()
    {
      return new NativeConstructionLayerData();
    }

    /// <lib-guid>C8A20ACC-3298-44cb-9B24-1CA1263B1AA5</lib-guid>
    public override bool IsTemplate => false;

    /// <lib-guid>DA1DF0C2-FF38-4cd0-9C02-5F4D336AFDA2</lib-guid>
    public override Guid TypeId { get; } = new Guid("DA1DF0C2-FF38-4CD0-9C02-5F4D336AFDA2");

    /// <summary>
    /// Coupled to the construction layer itself, as Init accepts only a ConstructionLayer container.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.ConstructionLayer);

    #endregion Overridden properties

    #region Methods used by database

    #endregion
  }
}

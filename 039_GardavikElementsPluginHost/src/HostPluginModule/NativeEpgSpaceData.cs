using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingInformationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

using Resources = Gardavik.Elements.PluginHost.Properties.Resources;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  /// <summary>
  /// Serializable class that exposes native methods as part of the plug-in framework.
  /// </summary>
  [Serializable]
  public class NativeEpgSpaceData : INativeAccess
  {
    #region Constructor

    #endregion

    #region Properties, indexers

    /// <summary>
    /// Non-serialized, so a deserialized copy has no space until Init runs again and ZoneData would
    /// fail.
    /// </summary>
    [NonSerialized]
    private EpgSpace _epgSpace;

    /// <summary>
    /// Gets the zone data.
    /// </summary>
    /// <lib-guid>E576FDEB-5223-4126-B355-2A16EA3A7996</lib-guid>
    [Visible(false)]
    public virtual EpgZoneData ZoneData => _epgSpace.ZoneData;

    #endregion

    #region Public/protected methods

    /// <summary>
    /// Second-phase constructor.
    /// </summary>
    /// <param name="dataContainer">Parameter belongs to interface INativeAccess and will be ignored. Instead this DataContainer will be used.</param>
    /// <param name="dataContainerContext">Parameter belongs to interface INativeAccess and will be ignored.</param>
    /// <param name="variant">Parameter belongs to interface INativeAccess and will be ignored.</param>
    /// <exception cref="ArgumentException">if the plugin is not attached to a <see cref="Group"/> that contains an <see cref="EpgSpace"/>.</exception>
    public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
    {
      // Only the first successful Init binds the space; later calls keep it and ignore their
      // arguments.
      if (_epgSpace != null)
        return;

      // The container must be a Group; a space is then looked up from that group, not taken from
      // the container itself.
      var group = dataContainer as Group;

      // The out argument writes straight into the field, so a failed lookup leaves it null and
      // Init may be retried.
      if (group == null || !TryGetEpgSpace(group, out _epgSpace))
      {
        // The same message is used whether the container is not a group or the group has no space.
        throw new ArgumentException(Resources.DataContainerIsNotBuildingGroup, "dataContainer");
      }
    }

    /// <summary>
    /// Check the EpgSpace using the <see cref="IEpgSpaceGroupAccess"/>.
    /// </summary>
    /// <param name="group">The group.</param>
    /// <param name="epgSpace">The EpgSpace.</param>
    /// <returns>Value that indicate whether the EpgSpace was found.</returns>
    internal virtual bool TryGetEpgSpace(Group group, out EpgSpace epgSpace)
    {
      // Cleared first so the out value is defined on every early false return of the chain.
      epgSpace = null;
      // Each step runs only if the one before succeeded: a missing guard, missing access API or
      // missing space all give false.
      return ServiceLocator.Container.TryResolve<IProjectConsistencyGuard>(out var guard) &&
             guard.TryGetEpgSpaceGroupAccess(out var api) &&
             api.TryGetEpgSpace(group, out epgSpace);
    }

    #endregion

    #region Overridden methods

    #endregion

    #region Methods used by database

    #endregion

    #region Static API

    #endregion
  }

  /// <lib-guid>40874E7B-99B7-4915-9489-1489E641BA11</lib-guid>
  [Visible(false)]
  public class NativeEpgSpaceDataAspectDefinition : AspectDefinition<NativeEpgSpaceData>
  {
    #region Constructor

    /// <summary>
    /// The coupling comes from the external space group definition the host supplies, so this
    /// aspect attaches to those groups.
    /// </summary>
    public NativeEpgSpaceDataAspectDefinition(EpgSpaceGroupDefinition epgSpaceGroupDefinition)
    {
      CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(epgSpaceGroupDefinition);
    }

    #endregion Constructor

    #region Properties, indexers

    /// <lib-guid>2F93FDBF-6508-4aaa-A418-AF02085BDF5D</lib-guid>
    public override string Caption => Resources.EpgSpaceData;

    protected override NativeEpgSpaceData CreateTypedAspectData()
    {
      return new NativeEpgSpaceData();
    }

    /// <summary>
    /// Gets the type id of this aspect definition.
    /// </summary>
    /// <lib-guid>B02E457F-2FA4-45EB-8E48-C348215C3E86</lib-guid>
    public override Guid TypeId { get; } = new Guid("40874E7B-99B7-4915-9489-1489E641BA11");

    /// <summary>
    /// Set once in the constructor from the supplied group definition.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; }

    public override bool IsTemplate => false;

    #endregion Properties, indexers
  }
}

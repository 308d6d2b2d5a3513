/*
 * Room aspect data that reads usage area, outside perimeter and space type from the EPG space
 * behind a group. Init stores the variant on every call, but it finds the EPG space only on the
 * first call. The lookup passes through the project consistency guard and its EPG space group
 * access, and any failed step raises ArgumentException. Both fields are excluded from
 * serialization, so after deserialization Init must run again before any property is read.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using DataContainer = Gardavik.NuoGui.DomainModel.Components.PluginFramework.IDataContainer;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  [Serializable]
  public class EpgSpaceData : INativeAccess
  {
    [NonSerialized] private EpgSpace _epgSpace;
    [NonSerialized] private Variant _variant;

    /// <summary>
    /// Every property dereferences _epgSpace, so reading one before a successful Init throws
    /// NullReferenceException.
    /// </summary>
    public virtual bool HasUserDefinedOutsidePerimeter => _epgSpace.ZoneData.HasUserDefinedOutsidePerimeter;
    public virtual double OutsidePerimeter => _epgSpace.ZoneData.OutsidePerimeter.Value;
    public virtual double UsageArea => _epgSpace.ZoneData.GetActualUsageArea(_variant).Value; 
    public virtual EpgSpaceType SpaceType => _epgSpace.SpaceType(_variant);

    public virtual void Init(DataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
    {
      _variant = variant;

      // Once found, the EPG space is kept, and later calls only update the variant.
      if (_epgSpace == null)
      {
        // A container that is not a Group is rejected without attempting the lookup.
        if (!(dataContainer is Group) || !TryGetEpgSpace((Group)dataContainer, out _epgSpace))
        {
          throw new ArgumentException(Resources.DataContainerIsNotEpgSpaceGroup, nameof(dataContainer));
        }
      }
    }

    internal virtual bool TryGetEpgSpace(Group group, out EpgSpace epgSpace)
    {
      epgSpace = null;

      // Short-circuits: if the guard cannot be resolved or either access step fails, the result is
      // false and epgSpace stays null.
      return
        ServiceLocator.Container.TryResolve<IProjectConsistencyGuard>(out var consistencyGuard) &&
          consistencyGuard.TryGetEpgSpaceGroupAccess(out var epgSpaceGroupAccess) &&
          epgSpaceGroupAccess.TryGetEpgSpace(group, out epgSpace);
    }
  }
}

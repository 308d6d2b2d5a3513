/*
 * Gives the plugin host a building's photovoltaic systems for one variant. Init finds the building
 * from its group once, then reads that variant's building control data. GetPhotovoltaicSystems
 * wraps each domain PV system in a host-side object made by the factory, so Init must come first.
 * The factory is rebuilt after deserialization because, like the domain references, it is not
 * serialized.
 */
using System;
using System.Collections.Generic;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostControlModule;
using Group = Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.Group;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Serializable]
    class BuildingPhotovoltaicData : BuildingPhotovoltaicDataBase, INativeAccess
    {
        [NonSerialized]
        Gardavik.NuoGui.DomainModel.ProjectModel.Building _building;

        [NonSerialized]
        PhotovoltaicFactory _photovoltaicFactory;

        [NonSerialized]
        Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel.BuildingControlData _buildingControlData;

        [NonSerialized]
        Variant _variant;

        public BuildingPhotovoltaicData(PhotovoltaicFactory photovoltaicFactory)
        {
            _photovoltaicFactory = photovoltaicFactory;
        }

        /// <summary>
        /// Without this step the non-serialized factory field would be null after deserialization,
        /// because the constructor does not run then.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            _photovoltaicFactory = new PhotovoltaicFactory();
        }

        /// <summary>
        /// The building is cached across calls. Only the variant and its control data are
        /// refreshed, so a later Init with another variant changes which systems are listed.
        /// </summary>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
            if (_building == null)
            {
                var group = dataContainer as Group;
                if (group == null || !TryGetBuilding(group, out _building))
                {
                    throw new ArgumentException(Resources.DataContainerIsNotBuildingGroup, "dataContainer");
                }
            }
            _buildingControlData = _building.GetActualBuildingControl(_variant);
        }

        /// <summary>
        /// Enumeration is deferred: PvSystems is read only when enumeration starts. Each pass
        /// creates new wrappers, so enumerating twice yields different objects for the same
        /// systems.
        /// </summary>
        public override IEnumerable<PhotovoltaicSystemBase> GetPhotovoltaicSystems()
        {
            foreach (var photovoltaicSystem in _buildingControlData.PvSystems)
            {
                yield return GetPhotovoltaicSystem(photovoltaicSystem);
            }
        }

        PhotovoltaicSystemBase GetPhotovoltaicSystem(PhotoVoltaicSystem photovoltaicSystem)
        {
            return _photovoltaicFactory.CreatePhotovoltaicSystem(photovoltaicSystem);
        }
        /// <summary>
        /// Uses the same three-step lookup as BuildingControlData and returns false if any service
        /// or mapping is unavailable.
        /// </summary>
        internal virtual bool TryGetBuilding(Group group, out Gardavik.NuoGui.DomainModel.ProjectModel.Building building)
        {
            building = null;
            IProjectConsistencyGuard consistencyGuard;
            IBuildingGroupAccess buildingGroupAccess;
            return ServiceLocator.Container.TryResolve(out consistencyGuard)
                   && consistencyGuard.TryGetBuildingGroupAccess(out buildingGroupAccess)
                   && buildingGroupAccess.TryGetBuilding(group, out building);
        }
    }
}

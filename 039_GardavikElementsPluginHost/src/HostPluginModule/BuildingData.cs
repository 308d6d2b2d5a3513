/*
 * Wraps the building that a plug-in data container stands for and exposes a few of its values as
 * read-only properties. Init finds the building behind a Group through a chain of services taken
 * from the service locator and keeps it in a non-serialized field. Every property reads that
 * field, so Init must run first, and it must run again after deserialization.
 */
using System;
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Serializable]
    internal class BuildingData : BuildingDataBase, INativeAccess
    {
        /// <summary>
        /// Not serialized, so it is null after deserialization until Init looks it up again.
        /// </summary>
        [NonSerialized]
        private Building _building;

        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // The lookup runs only while no building is held; later calls keep the first one.
            if (null == _building)
            {
                var group = dataContainer as Group;
                // A container that is not a Group, or a Group with no building behind it, is
                // rejected with the same exception.
                if (null == group || !TryGetBuilding(group, out _building))
                    throw new ArgumentException(Resources.DataContainerIsNotBuildingGroup, "dataContainer");
            }
        }

        [Visible(false, true)]
        [Display(Name = "IsCalculatedCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public override bool IsCalculated
        {
            get { return _building.UseInCalculations; }
        }

        public virtual Address VisitAddress
        {
            get { return _building.VisitAddress; }
        }

        public virtual LengthInMeter ActualBuildingHeight
        {
            get { return (LengthInMeter)_building.ActualBuildingHeight.Value; }
        }

        public virtual int YearOfBuilding
        {
            get { return _building.BuildingSignOutProtocol.YearOfBuilding; }
        }

        public virtual int YearOfRenovation
        {
            // A building with no renovation reports 0, never a stored year.
            get { return _building.BuildingSignOutProtocol.HasRenovation ? _building.BuildingSignOutProtocol.YearOfRenovation : 0; }
        }

        internal virtual bool TryGetBuilding(Group group, out Building building)
        {
            building = null;
            IProjectConsistencyGuard guard;
            IBuildingGroupAccess access;
            // The chain stops at the first link that fails and returns false with building still
            // null.
            return ServiceLocator.Container.TryResolve(out guard) &&
                   guard.TryGetBuildingGroupAccess(out access) &&
                   access.TryGetBuilding(group, out building);
        }
    }
}

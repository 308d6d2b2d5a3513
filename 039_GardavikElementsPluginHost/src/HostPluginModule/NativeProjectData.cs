/*
 * Gives calculation modules access to one native project version: settings, environment, calendar,
 * libraries, geometry and control-room links, plus removal of a group. Init binds the project
 * version once, and every member afterwards reads through it. Where a native room, group or
 * building part is returned, it is mapped to its module data container. Init must come first,
 * because the field is null until then and again after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.CalendarModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ShadingModel;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Environment = Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel.Environment;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Serializable]
    public class NativeProjectData : INativeAccess
    {
        /// <summary>
        /// NonSerialized, so a deserialized instance must be bound by Init again.
        /// </summary>
        [NonSerialized] private ProjectVersion _projectVersion;

        /// <summary>
        /// Binds only on the first call; later calls neither rebind nor check dataContainer. The
        /// context and variant parameters are unused, so this data is not tied to a variant.
        /// </summary>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            if (_projectVersion == null)
            {
                if (dataContainer is ProjectVersion projectVersion)
                {
                    _projectVersion = projectVersion;
                }
                else
                {
                    throw new ArgumentException(Resources.DataContainerIsNotProjectVersion, nameof(dataContainer));
                }
            }
        }

        [Visible(false)]
        public virtual ProjectVersionData ProjectVersionData => _projectVersion.ProjectVersionData;

        [Visible(false)]
        public virtual ProjectSettings Settings => _projectVersion.Settings;

        [Visible(false)]
        public virtual Environment Environment => _projectVersion.Environment;

        /// <summary>
        /// Null when the project version has no calendar library item.
        /// </summary>
        [Visible(false)]
        public virtual CalendarData Calendar => _projectVersion.CalendarLibraryItem?.Data;

        [Visible(false)]
        public virtual IList<ThermalBridge> ThermalBridges => _projectVersion.ThermalBridges;

        [Visible(false)]
        public virtual IList<ShadingPart> ShadingParts => _projectVersion.ShadingParts;

        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Determination requires a calculation")]
        [Visible(false)]
        public virtual IEnumerable<(DistributionNet distributionNet, RoomBase controlRoom)> GetDistributionNetControlRooms()
        {
            // Keeps only heating nets controlled by a room thermostat and pairs each with its
            // control room's module container, or null when no control room is set. The query is
            // lazy, so it reads the project version each time it is enumerated.
            return _projectVersion.DistributionNetControlRooms
                .Where(x => x.DistributionNet.Data.IsHeatingNet && x.DistributionNet.Data.ControlMode == ControlMode.RoomThermostat)
                .Select(x => (distributionNet: x.DistributionNet, controlRoom: (RoomBase) x.ControlRoom?.ModuleDataContainer));
        }

        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Determination requires a calculation")]
        [Visible(false)]
        public virtual IEnumerable<(Ahu ahu, RoomBase controlRoom)> GetAhuControlRooms()
        {
            // Same pattern for air handling units, keeping those whose data allows linking to a
            // control room.
            return _projectVersion.AhuControlRooms
                .Where(x => x.AirHandlingUnit.Data.CanBeLinkedToControlRoom)
                .Select(x => (ahu: x.AirHandlingUnit, controlRoom: (RoomBase) x.ControlRoom?.ModuleDataContainer));
        }

        /// <summary>
        /// Null when the version has no owning project.
        /// </summary>
        [Visible(false)]
        public virtual ProjectData ProjectData => _projectVersion.Project?.ProjectData;

        [Visible(false)]
        public virtual IList<PvPanel> PvPanels => _projectVersion.Geometry.PvPanels;

        /// <summary>
        /// Throws on a null panel. Returns null when the panel has no building or the building has
        /// no group; otherwise it returns the group's module container.
        /// </summary>
        public virtual GroupBase GetPvPanelBuildingGroup(PvPanel pvPanel)
        {
            if (pvPanel == null)
            {
                throw new ArgumentNullException(nameof(pvPanel));
            }

            var building = pvPanel.Building;
            return building != null && building.TryGetBuildingGroup(out Group group) ? (GroupBase) group.ModuleDataContainer : null;
        }

        [Visible(false)]
        public virtual IList<PhotoVoltaicOnly> PvPanelTypes => _projectVersion.Libraries.PhotoVoltaicLibrary;

        public virtual IList<Vertex> Vertices => _projectVersion.Geometry.Vertices;
        
        /// <summary>
        /// Returns the module-side building part the shading part is attached to, or null when it
        /// is not attached; a null shading part throws.
        /// </summary>
        public virtual BuildingPartBase GetShadingPartBuildingPart(ShadingPart shadingPart)
        {
            if (shadingPart == null)
            {
                throw new ArgumentNullException(nameof(shadingPart));
            }
            
            var building = shadingPart.GetAttachedToBuildingPart();
            return building != null ? (BuildingPartBase) building.ModuleDataContainer : null;
        }

        /// <summary>
        /// Returns the thermal bridge's room as its module container, or null if the bridge has no
        /// room.
        /// </summary>
        public virtual RoomBase GetThermalBridgeRoom(ThermalBridge thermalBridge)
        {
            if (thermalBridge == null)
            {
                throw new ArgumentNullException(nameof(thermalBridge));
            }
            
            var room = thermalBridge.Room;
            return room != null ? (RoomBase) room.ModuleDataContainer : null;
        }

        [Visible(false)]
        public virtual IList<Ahu> AirHandlingUnits => _projectVersion.Libraries.AhuLibrary;

        [Visible(false)]
        public virtual IList<DistributionNet> DistributionNets => _projectVersion.Libraries.DistributionNetLibrary;

        [Visible(false)]
        public virtual IList<Generation> GenerationSystems => _projectVersion.Libraries.GenerationLibrary;

        /// <summary>
        /// Takes the module-side group and unwraps it, so anything other than a ModuleGroup fails
        /// the cast. It then removes the native group from the project version's Groups list.
        /// </summary>
        public virtual void RemoveGroup(GroupBase group)
        {
            var wrapped = ((ModuleGroup) group).WrappedDataContainer;
            _projectVersion.Groups.Remove(wrapped);
        }
    }
}

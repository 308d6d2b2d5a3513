/*
 * Defines the serializable report settings that let a user pick which zones or which rooms a
 * repeat cluster iterates over. Each class states its container level, creates fresh copies of
 * itself for the base class, and lists candidate containers by filtering the host's groups or
 * rooms to those whose calculation resolves for the plugin module. Equality is left to the base
 * settings class.
 */
using System;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using ModuleGroup=Gardavik.Elements.PluginHost.ModuleGroup;
using ModuleRoom = Gardavik.Elements.PluginHost.ModuleRoom;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Serializable]
    [TypeName(Name = nameof(PublicResources.HeatLossCalculation_ZoneRepeatCluster),
              ResourceType = typeof(PublicResources))]
    public class ZoneRepeatClusterSettings : HostPluginModule.RepeatClusterSettingsBase, IEquatable<ZoneRepeatClusterSettings>
    {
        /// <summary>
        /// Overridden only to attach the zone cluster caption to the inherited selection list; the
        /// value itself comes from the base.
        /// </summary>
        [Display(Name = nameof(PublicResources.HeatLossCalculation_ZoneRepeatCluster), ResourceType = typeof(PublicResources))]
        public override BindingList<DataContainerSelect> DataContainerSelectList => base.DataContainerSelectList;

        public bool Equals(ZoneRepeatClusterSettings other)
        {
            return base.Equals(other);
        }

        [Visible(false)]
        protected override HostPluginModule.RepeatClusterSettingsBase CreateRepeatClusterSettings()
        {
            return new ZoneRepeatClusterSettings();
        }

        protected override ContainerLevel ContainerLevel => ContainerLevel.Group;

        protected override IEnumerable<IDataContainer> GetDataContainers(ModuleBase pluginModule)
        {
            // Only groups built from the module's external space group definition count as zones,
            // matched by its TypeId.
            var groupDefinition = pluginModule.GetExternalDefinition<EpgSpaceGroupDefinition>();

            // A zone is offered only when it resolves as calculated and has at least one room that
            // does; each kept group is unwrapped to the container it wraps. Example: a calculated
            // zone with three rooms, none of them calculated, is left out.
            return pluginModule
                   .Host
                   .Groups                       
                   .Where(
                    x =>
                        x.GroupDefinitionId == groupDefinition.TypeId
                        && x.CalculatedResolved(pluginModule)
                        //check the zone has rooms that are being calculated.
                        && x.GetDataContainers().Cast<RoomBase>().Any(r => r.CalculatedResolved(pluginModule)))
                   .Select(x => ((ModuleGroup)x).WrappedDataContainer);
        }

        public ZoneRepeatClusterSettings()
        {
        }

        /// <summary>
        /// Lets deserialization rebuild the object through the base class's stored state.
        /// </summary>
        protected ZoneRepeatClusterSettings(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    [TypeName(Name = nameof(PublicResources.HeatLossCalculation_RoomRepeatCluster), 
              ResourceType = typeof(PublicResources))]
    public class RoomRepeatClusterSettings : HostPluginModule.RepeatClusterSettingsBase, IEquatable<RoomRepeatClusterSettings>
    {
        public RoomRepeatClusterSettings()
        {
        }

        protected RoomRepeatClusterSettings(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        [Display(Name = nameof(PublicResources.HeatLossCalculation_RoomRepeatCluster), ResourceType = typeof(PublicResources))]
        public override BindingList<DataContainerSelect> DataContainerSelectList => base.DataContainerSelectList;

        public bool Equals(RoomRepeatClusterSettings other)
        {
            return base.Equals(other);
        }

        protected override HostPluginModule.RepeatClusterSettingsBase CreateRepeatClusterSettings()
        {
            return new RoomRepeatClusterSettings();
        }

        protected override ContainerLevel ContainerLevel => ContainerLevel.Room;

        protected override IEnumerable<IDataContainer> GetDataContainers(ModuleBase pluginModule)
        {
            // Unlike zones, rooms need only resolve as calculated themselves; there is no group or
            // definition filter, so rooms from every zone may appear.
            return pluginModule.Host.Rooms.Where(x => x.CalculatedResolved(pluginModule)).Select(x => ((ModuleRoom)x).WrappedDataContainer);
        }
    }    
}

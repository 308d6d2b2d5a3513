/*
 * Room-level repeat-cluster settings that can be serialized and that expose their data container
 * selection under a localized display name. The candidate containers are the host's rooms for
 * which CalculatedResolved is true for the module, each cast to ModuleRoom and unwrapped. The base
 * class uses CreateRepeatClusterSettings and ContainerLevel to make and classify new instances of
 * this type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Serializable]
    [TypeName(Name = "Report_RoomRepeatCluster", ResourceType = typeof(PublicResources))]
    public class RoomRepeatClusterSettings : RepeatClusterSettingsBase, IEquatable<RoomRepeatClusterSettings>
    {
        public RoomRepeatClusterSettings()
        {
        }

        /// <summary>
        /// The serialization constructor lets the type be rebuilt from SerializationInfo; all state
        /// is restored by the base constructor.
        /// </summary>
        protected RoomRepeatClusterSettings(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// This override only attaches the Display attribute and returns the base list unchanged.
        /// </summary>
        [Display(Name = "Report_RoomRepeatCluster", ResourceType = typeof(PublicResources))]
        public override BindingList<DataContainerSelect> DataContainerSelectList => base.DataContainerSelectList;

        /// <summary>
        /// Equality is decided entirely by the base class, because this class adds no fields of its
        /// own.
        /// </summary>
        public bool Equals(RoomRepeatClusterSettings other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Returns a new RoomRepeatClusterSettings, so copies the base class makes stay of this
        /// room-level type.
        /// </summary>
        protected override RepeatClusterSettingsBase CreateRepeatClusterSettings()
        {
            return new RoomRepeatClusterSettings();
        }

        protected override ContainerLevel ContainerLevel => ContainerLevel.Room;

        protected override IEnumerable<IDataContainer> GetDataContainers(ModuleBase pluginModule)
        {
            // The query is lazy: filtering and casting run when it is enumerated, not when this
            // method returns.
            return pluginModule.Host.Rooms.Where(x => x.CalculatedResolved(pluginModule)).Select(x => ((ModuleRoom)x).WrappedDataContainer);
        }
    }
}

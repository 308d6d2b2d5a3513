/*
 * Exposes a room's shower heat recovery setting to the plugin host for one variant. Init must run
 * before the property is read: it caches the room from the data container and loads the room's
 * EmissionDhw data for the variant, which the getter then reads. A static method, whose name
 * appears in the Visible attribute, decides visibility by reflection on the domain property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostEmissionDhwModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Serializable]
    internal class RoomEmissionDhwData : RoomEmissionDhwDataBase, INativeAccess
    {
        [NonSerialized] Room _room;
        [NonSerialized] EmissionDhwData _emissionDhwData;
        [NonSerialized] Variant _variant;

        /// <summary>
        /// The room is taken on the first call and kept. Later calls only change the variant and
        /// reload its EmissionDhw data. On the first call, any container other than a Room throws
        /// ArgumentException.
        /// </summary>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
            if (_room == null)
            {
                var container = dataContainer as Room;
                if (container != null)
                {
                    _room = container;
                }
                else
                {
                    throw new ArgumentException(Resources.DataContainerIsNotRoom, "dataContainer");
                }
            }
            _emissionDhwData = _room.GetActualEmissionDhw(_variant);
        }


        [Visible(false, "IsVisibleHasShowerHeatRecovery")]
        [Display(Name = "HasShowerHeatRecoveryCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public override bool HasShowerHeatRecovery
        {
            get { return _emissionDhwData.HasShowerHeatRecovery; }
        }

        /// <summary>
        /// The property name is passed as a string, so it must stay in step with
        /// EmissionDhwData.HasShowerHeatRecovery.
        /// </summary>
        public static bool IsVisibleHasShowerHeatRecovery()
        {
            return typeof(EmissionDhwData).GetProperty("HasShowerHeatRecovery").IsVisibleInNativeAspect();
        }
    }
}

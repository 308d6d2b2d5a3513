/*
 * Defines the per-room room-requirements template action. Launch takes the EventAggregator from
 * the service locator and publishes a LaunchItemEvent. Visibility is delegated, by method name in
 * the Visible attribute, to a static check on the RoomRequirementsData aspect type.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Icon(IconType = IconType.Calculation)]
    [Visible("DefinitionIsVisible")]
    public class RoomRequirementsTemplatePerRoomActionDefinition : ActionDefinitionBase
    {
        public override string Caption => Gardavik.Elements.PluginHost.Properties.Resources.RoomModule_RoomRequirementsTemplatePerRoom;

        public override Guid TypeId => new Guid("128524F1-CE55-43D0-A163-F68E83FE7E58");

        public RoomRequirementsTemplatePerRoomActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // The identifier is "Action_" plus the same GUID string that TypeId returns.
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new Gardavik.Elements.PluginHost.LaunchItemInformation("Action_128524F1-CE55-43D0-A163-F68E83FE7E58"));
        }

        public static bool DefinitionIsVisible()
        {
            // Looks only at the RoomRequirementsData type, so the answer is independent of any
            // room or variant.
            return typeof(RoomRequirementsData).IsVisibleInNativeAspect();
        }
    }
}

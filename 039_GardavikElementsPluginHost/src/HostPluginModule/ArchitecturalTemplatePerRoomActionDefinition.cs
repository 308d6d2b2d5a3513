/*
 * Registers a room-module calculation action that does no work of its own. Launching it resolves
 * the EventAggregator from the service locator and publishes a LaunchItemEvent, leaving the actual
 * handling to the event's subscribers.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Icon(IconType = IconType.Calculation)]
    public class ArchitecturalTemplatePerRoomActionDefinition : ActionDefinitionBase
    {
        public override string Caption => Gardavik.Elements.PluginHost.Properties.Resources.RoomModule_ArchitecturalTemplatePerRoom;

        public override Guid TypeId => new Guid("2D637D94-40C2-478F-944F-0B26D5589D9B");

        public ArchitecturalTemplatePerRoomActionDefinition() : base(Launch)
        {        }

        private static void Launch()
        {
            var eventAggregator = Gardavik.Elements.Common.ServiceLocator.Container.Resolve<EventAggregator>();
            // The payload is "Action_" plus the exact GUID string of TypeId above; keep the two
            // identical when either changes.
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_2D637D94-40C2-478F-944F-0B26D5589D9B"));
        }
    }
}

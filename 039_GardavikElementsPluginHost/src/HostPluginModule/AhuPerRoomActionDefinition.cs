/*
 * Defines a calculation action for the room module whose whole behaviour is a launch request.
 * Launch resolves the shared EventAggregator from the service locator and publishes a
 * LaunchItemEvent, and whatever subscribes to that event does the work.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Icon(IconType = IconType.Calculation)]
    public class AhuPerRoomActionDefinition : ActionDefinitionBase
    {
        public override string Caption => Gardavik.Elements.PluginHost.Properties.Resources.RoomModule_AhuPerRoom;

        public override Guid TypeId => new Guid("CBBDE1BE-09CB-4255-8609-06CA81CA2CEF");

        public AhuPerRoomActionDefinition() : base(Launch)
        {        }

        private static void Launch()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // The identifier sent is "Action_" followed by the same GUID text that TypeId returns,
            // so editing one without the other makes them differ.
            eventAggregator.GetEvent<Gardavik.Elements.PluginHost.LaunchItemEvent>().Publish(new Gardavik.Elements.PluginHost.LaunchItemInformation("Action_CBBDE1BE-09CB-4255-8609-06CA81CA2CEF"));
        }
    }
}

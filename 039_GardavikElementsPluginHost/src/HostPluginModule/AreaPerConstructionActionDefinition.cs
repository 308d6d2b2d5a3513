/*
 * Declares a room-module calculation action that is only a trigger. Its static Launch, handed to
 * the base constructor, fetches the EventAggregator through the service locator and publishes a
 * LaunchItemEvent for subscribers to act on.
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
    public class AreaPerConstructionActionDefinition : ActionDefinitionBase
    {
        public override string Caption => Gardavik.Elements.PluginHost.Properties.Resources.RoomModule_AreaPerConstruction;

        public override Guid TypeId => new Guid("3DDE22CC-D25A-462D-92DC-FE76F3E024F8");

        public AreaPerConstructionActionDefinition() : base(Launch)
        {        }

        private static void Launch()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // The text sent is "Action_" joined to the GUID that TypeId returns, so this string
            // and TypeId have to change together.
            eventAggregator.GetEvent<Gardavik.Elements.PluginHost.LaunchItemEvent>().Publish(new Gardavik.Elements.PluginHost.LaunchItemInformation("Action_3DDE22CC-D25A-462D-92DC-FE76F3E024F8"));
        }
    }
}

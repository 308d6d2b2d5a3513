/*
 * Defines the per-room organisation template action. Launching it publishes a LaunchItemEvent on
 * the EventAggregator resolved from the service locator. Its visibility comes from the static
 * method named in the Visible attribute, which tests the OrganisationData aspect type.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Icon(IconType = IconType.Calculation)]
    [Visible("DefinitionIsVisible")]
    public class OrganizationTemplatePerRoomActionDefinition : ActionDefinitionBase
    {
        public override string Caption => Gardavik.Elements.PluginHost.Properties.Resources.RoomModule_OrganizationTemplatePerRoom;

        public override Guid TypeId => new Guid("668FF415-8244-4B01-966A-C44FD8613E3D");

        public OrganizationTemplatePerRoomActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // Sends "Action_" followed by the same GUID text that TypeId returns.
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new Gardavik.Elements.PluginHost.LaunchItemInformation("Action_668FF415-8244-4B01-966A-C44FD8613E3D"));
        }

        public static bool DefinitionIsVisible()
        {
            // Depends solely on the OrganisationData type, not on any room, so every instance
            // returns the same result.
            return typeof(OrganisationData).IsVisibleInNativeAspect();
        }
    }
}

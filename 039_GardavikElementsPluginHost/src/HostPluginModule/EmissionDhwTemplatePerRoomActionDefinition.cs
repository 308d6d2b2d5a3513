/*
 * Declares a room-module calculation action that publishes a LaunchItemEvent through the
 * EventAggregator when launched, in the same way as the other per-room template actions. Unlike
 * the plain actions, it carries a Visible attribute that names a static method by string. That
 * method decides visibility from the EmissionDhwData aspect type alone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Icon(IconType = IconType.Calculation)]
    [Visible("DefinitionIsVisible")]
    public class EmissionDhwTemplatePerRoomActionDefinition : ActionDefinitionBase
    {
        public override string Caption => Gardavik.Elements.PluginHost.Properties.Resources.RoomModule_EmissionDhwTemplatePerRoom;

        public override Guid TypeId => new Guid("EA7664C1-F86E-4619-89BD-1E7B4C20C960");

        public EmissionDhwTemplatePerRoomActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            var eventAggregator = Gardavik.Elements.Common.ServiceLocator.Container.Resolve<EventAggregator>();
            // The identifier is "Action_" followed by the same GUID as TypeId.
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_EA7664C1-F86E-4619-89BD-1E7B4C20C960"));
        }

        public static bool DefinitionIsVisible()
        {
            // The result depends only on the EmissionDhwData type, not on any room or variant, so
            // every instance gives the same answer.
            return typeof(EmissionDhwData).IsVisibleInNativeAspect();
        }
    }
}

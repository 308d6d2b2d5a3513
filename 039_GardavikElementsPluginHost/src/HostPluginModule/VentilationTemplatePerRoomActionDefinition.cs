/*
 * Defines the per-room ventilation template action. Its static Launch, given to the base
 * constructor, publishes a LaunchItemEvent on the EventAggregator resolved through the service
 * locator. A Visible attribute links visibility, by name, to whether the VentilationData aspect
 * type is visible in the native aspect.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Icon(IconType = IconType.Calculation)]
    [Visible("DefinitionIsVisible")]
    public class VentilationTemplatePerRoomActionDefinition : ActionDefinitionBase
    {
        public override string Caption => Gardavik.Elements.PluginHost.Properties.Resources.RoomModule_VentilationTemplatePerRoom;

        public override Guid TypeId => new Guid("80DE4495-81F1-4CD1-95BD-82753E44EC81");

        public VentilationTemplatePerRoomActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // Sends "Action_" followed by the GUID that TypeId returns; keep the two identical.
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new Gardavik.Elements.PluginHost.LaunchItemInformation("Action_80DE4495-81F1-4CD1-95BD-82753E44EC81"));
        }

        public static bool DefinitionIsVisible()
        {
            // The check uses only the VentilationData type, so it returns the same result
            // regardless of room or variant.
            return typeof(VentilationData).IsVisibleInNativeAspect();
        }
    }
}

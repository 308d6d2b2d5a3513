/*
 * Defines the per-room emission template action. Launch publishes a LaunchItemEvent through the
 * EventAggregator taken from the service locator. A Visible attribute ties the action's
 * visibility, by method name, to whether the EmissionData aspect type is visible in the native
 * aspect.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Icon(IconType = IconType.Calculation)]
    [Visible("DefinitionIsVisible")]
    public class EmissionTemplatePerRoomActionDefinition : ActionDefinitionBase
    {
        public override string Caption => Gardavik.Elements.PluginHost.Properties.Resources.RoomModule_EmissionTemplatePerRoom;

        public override Guid TypeId => new Guid("A2B853D3-70F7-4FBF-9C83-799FF836289C");

        public EmissionTemplatePerRoomActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // The payload string is "Action_" plus the GUID returned by TypeId.
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new Gardavik.Elements.PluginHost.LaunchItemInformation("Action_A2B853D3-70F7-4FBF-9C83-799FF836289C"));
        }

        public static bool DefinitionIsVisible()
        {
            // Checks the type only, so the answer is the same for every room and variant.
            return typeof(EmissionData).IsVisibleInNativeAspect();
        }
    }
}
